namespace SelroRo;

/// <summary>
/// One event search hit: identity, wall time, and similarity score.
/// </summary>
public sealed record EventSearchHit(ulong EventId, long TimestampUnixNanos, double Score);
