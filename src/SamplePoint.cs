namespace SelroRo;

/// <summary>
/// A single sample at a timestamp (Unix nanoseconds).
/// </summary>
public readonly record struct SamplePoint(long TimestampUnixNanos, double Value);
