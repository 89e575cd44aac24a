// Stand-in for the LorrovexWire wire-format library: only the members SelroRo uses.
namespace LorrovexWire;

/// <summary>
/// One field of a type descriptor: name, wire type, flags and ordinal.
/// </summary>
public sealed record LorrovexFieldDescriptor(string Name, LorrovexWireType WireType, LorrovexFieldFlags Flags, ushort Ordinal);
