namespace SelroRo;

/// <summary>
/// How an event table field is indexed.
/// </summary>
public enum EventFieldIndexKind
{
    Exact,
    RangeOnly,
}
