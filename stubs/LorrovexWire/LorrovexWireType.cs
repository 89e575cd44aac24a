// Stand-in for the LorrovexWire wire-format library: only the members SelroRo uses.
namespace LorrovexWire;

/// <summary>
/// Wire type of one field.
/// </summary>
public enum LorrovexWireType
{
    Text,
    TimestampUtcNanos,
    UInt32,
}
