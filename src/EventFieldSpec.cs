using LorrovexWire;

namespace SelroRo;

/// <summary>
/// Declares one field on an append-only event table: wire type and which fields build the logical-time vector.
/// </summary>
public sealed record EventFieldSpec(string Name, LorrovexWireType WireType, EventFieldIndexKind IndexKind);
