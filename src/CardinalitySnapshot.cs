namespace SelroRo;

/// <summary>
/// Active series count plus optional per-metric breakdown.
/// </summary>
public sealed record CardinalitySnapshot(
    long ActiveSeriesCount,
    long TotalSampleCount,
    IReadOnlyList<MetricCardinality> TopMetricsBySeriesCount);
