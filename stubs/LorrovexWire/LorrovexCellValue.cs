// Stand-in for the LorrovexWire wire-format library: only the members SelroRo uses.
namespace LorrovexWire;

/// <summary>
/// One cell value on the wire.
/// </summary>
public readonly record struct LorrovexCellValue;
