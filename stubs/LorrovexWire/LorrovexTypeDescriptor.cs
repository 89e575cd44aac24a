// Stand-in for the LorrovexWire wire-format library: only the members SelroRo uses.
using System.Collections.Immutable;

namespace LorrovexWire;

/// <summary>
/// Describes a wire type: its name, version and ordered fields.
/// </summary>
public sealed record LorrovexTypeDescriptor(
    string Name,
    int Version,
    ImmutableArray<LorrovexFieldDescriptor> Fields,
    bool IsExtensible);
