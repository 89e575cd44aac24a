namespace SelroRo;

/// <summary>
/// Series cardinality for one metric name.
/// </summary>
public sealed record MetricCardinality(string MetricName, long SeriesCount);
