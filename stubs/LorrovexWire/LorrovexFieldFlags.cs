// Stand-in for the LorrovexWire wire-format library: only the members SelroRo uses.
namespace LorrovexWire;

/// <summary>
/// Per-field flags of a type descriptor.
/// </summary>
[Flags]
public enum LorrovexFieldFlags
{
    None = 0,
}
