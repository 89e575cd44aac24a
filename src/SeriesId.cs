using System.Globalization;

namespace SelroRo;

/// <summary>
/// Opaque, process-local id for a series within this incarnation only. Never treat as globally unique.
/// </summary>
public readonly record struct SeriesId(ulong Value)
{
    /// <summary>
    /// Uses invariant culture so the id is formatted the same regardless of the current culture.
    /// </summary>
    public override string ToString()
        => Value.ToString(CultureInfo.InvariantCulture);
}
