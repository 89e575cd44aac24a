/*
 * Checks that table and series ids print as plain decimal digits and that converting between trace
 * and event table ids keeps the number.
 */
namespace SelroRo.Tests;

public sealed class IdTests
{
    [Fact]
    public void IdsPrintDigitsAndConvertUnchanged()
    {
        var traceTable = new TraceTableId(1234567);
        var eventTable = traceTable.AsEventTableId();

        Assert.Equal(new EventTableId(1234567), eventTable);
        Assert.Equal(traceTable, TraceTableId.FromEventTableId(eventTable));
        Assert.Equal("1234567", traceTable.ToString());
        Assert.Equal("1234567", eventTable.ToString());
        // The largest ulong prints in full, with no sign or grouping.
        Assert.Equal("18446744073709551615", new SeriesId(ulong.MaxValue).ToString());
    }
}
