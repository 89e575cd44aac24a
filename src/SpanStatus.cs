namespace SelroRo;

/// <summary>
/// Outcome of a span; stored as UInt32 in the trace table's status field.
/// </summary>
public enum SpanStatus : uint
{
    Unset,
    Ok,
    Error,
}
