/*
 * Checks a series key's canonical text and equality. Labels are sorted by trimmed key, null values
 * become empty, and blank metric names or keys that collide after trimming are refused.
 */
namespace SelroRo.Tests;

public sealed class SeriesKeyTests
{
    [Fact]
    public void CanonicalTextIgnoresLabelOrder()
    {
        var a = new SeriesKey("cpu", new Dictionary<string, string> { ["host"] = "a", ["region"] = "b" });
        var b = new SeriesKey("cpu", new Dictionary<string, string> { ["region"] = "b", ["host"] = "a" });

        // Text is the metric name, then each label as key=value, all joined by "|".
        Assert.Equal("cpu|host=a|region=b", a.ToString());
        Assert.Equal(a, b);
        Assert.Equal(a.GetHashCode(), b.GetHashCode());
        // This label's value contains "|", so the key could print the same canonical text yet must
        // still compare unequal.
        Assert.NotEqual(a, new SeriesKey("cpu", new Dictionary<string, string> { ["host"] = "a|region=b" }));
    }

    [Fact]
    public void TrimsNamesSortsTrimmedKeysAndEmptiesNullValues()
    {
        // After trimming, "a " becomes "a" and sorts before " b", which becomes "b". The null
        // value prints as empty.
        var key = new SeriesKey(" cpu ", new Dictionary<string, string> { [" b"] = null!, ["a "] = "1" });

        Assert.Equal("cpu|a=1|b=", key.ToString());
        Assert.Equal(new SeriesKey("cpu", new Dictionary<string, string> { ["b"] = "", ["a"] = "1" }), key);
        Assert.NotEqual(new SeriesKey("cpu", new Dictionary<string, string> { ["b"] = "", ["a"] = "2" }), key);
    }

    [Theory]
    [InlineData(" ", "a", "b")]
    [InlineData("cpu", "a", " a")]
    public void RefusesBlankNameAndKeysThatTrimAlike(string metricName, string firstKey, string secondKey)
        => Assert.ThrowsAny<ArgumentException>(() => new SeriesKey(metricName, new Dictionary<string, string> { [firstKey] = "1", [secondKey] = "2" }));
}
