using System.Text;

namespace SelroRo;

/// <summary>
/// Stable identity for ingest deduplication. Equality uses canonical encoding of metric name plus sorted labels.
/// </summary>
public sealed class SeriesKey : IEquatable<SeriesKey>
{
    private readonly string _canonical;

    public SeriesKey(string metricName, IReadOnlyDictionary<string, string> labels)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(metricName);
        ArgumentNullException.ThrowIfNull(labels);

        MetricName = metricName.Trim();
        // Labels are sorted and stored under the trimmed key. Two keys that trim to the same text
        // make ToDictionary throw.
        Labels = labels
            .OrderBy(kv => kv.Key.Trim(), StringComparer.Ordinal)
            .ToDictionary(
                kv => kv.Key.Trim(),
                kv => kv.Value ?? string.Empty,
                StringComparer.Ordinal);

        // The canonical form is the metric name followed by "|key=value" for each label, with any
        // '\', '|' or '=' inside a part escaped by a backslash, so distinct label sets never give the
        // same text. For example, cpu with host=a gives "cpu|host=a".
        var sb = new StringBuilder(MetricName.Length + 32);
        sb.Append(Escape(MetricName));
        foreach (var (k, v) in Labels)
            sb.Append('|').Append(Escape(k)).Append('=').Append(Escape(v));
        _canonical = sb.ToString();
    }

    private static string Escape(string part)
        => part.Replace("\\", "\\\\").Replace("|", "\\|").Replace("=", "\\=");

    public string MetricName { get; }

    public IReadOnlyDictionary<string, string> Labels { get; }

    public bool Equals(SeriesKey? other)
    {
        if (other is null)
            return false;

        // Equality and the hash both come only from the canonical string, so two keys with the
        // same labels are equal whatever order the labels arrived in.
        return string.Equals(_canonical, other._canonical, StringComparison.Ordinal);
    }

    public override bool Equals(object? obj)
        => obj is SeriesKey other && Equals(other);

    public override int GetHashCode()
        => StringComparer.Ordinal.GetHashCode(_canonical);

    public override string ToString()
        => _canonical;
}
