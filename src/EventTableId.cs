using System.Globalization;

namespace SelroRo;

/// <summary>
/// Process-local append-only event table handle.
/// </summary>
public readonly record struct EventTableId(ulong Value)
{
    /// <summary>
    /// Uses invariant culture so the id prints the same digits on every machine.
    /// </summary>
    public override string ToString()
        => Value.ToString(CultureInfo.InvariantCulture);
}
