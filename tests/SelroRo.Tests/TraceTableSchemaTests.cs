/*
 * Checks that a trace table schema wraps an event schema. The reserved span fields sit at their
 * named ordinals with fixed wire types and index kinds, and user attributes follow from
 * ReservedFieldCount onward. Attribute names that are reserved, blank or duplicated must be
 * refused.
 */
using LorrovexWire;

namespace SelroRo.Tests;

public sealed class TraceTableSchemaTests
{
    [Fact]
    public void PutsReservedFieldsFirstThenAttributes()
    {
        var schema = new TraceTableSchema(" spans ", [new("http.route", LorrovexWireType.Text, EventFieldIndexKind.Exact)]);

        var fields = schema.EventSchema.Fields;
        Assert.Equal("spans", schema.EventSchema.TableName);
        // One attribute was given, so the schema holds the reserved fields plus one.
        Assert.Equal(TraceTableSchema.ReservedFieldCount + 1, fields.Length);
        // The trace id is an exactly indexed Text field.
        Assert.Equal(new EventFieldSpec(TraceTableSchema.TraceIdField, LorrovexWireType.Text, EventFieldIndexKind.Exact), fields[TraceTableSchema.OrdinalTraceId]);
        Assert.Equal(TraceTableSchema.SpanIdField, fields[TraceTableSchema.OrdinalSpanId].Name);
        Assert.Equal(TraceTableSchema.ParentSpanIdField, fields[TraceTableSchema.OrdinalParentSpanId].Name);
        Assert.Equal(TraceTableSchema.SpanNameField, fields[TraceTableSchema.OrdinalSpanName].Name);
        Assert.Equal(TraceTableSchema.ServiceNameField, fields[TraceTableSchema.OrdinalServiceName].Name);
        // Start time is a timestamp indexed for range only.
        Assert.Equal(new EventFieldSpec(TraceTableSchema.StartTimeField, LorrovexWireType.TimestampUtcNanos, EventFieldIndexKind.RangeOnly), fields[TraceTableSchema.OrdinalStartTime]);
        Assert.Equal(TraceTableSchema.EndTimeField, fields[TraceTableSchema.OrdinalEndTime].Name);
        // Kind is a range-indexed UInt32, which fits SpanKind's uint values.
        Assert.Equal(new EventFieldSpec(TraceTableSchema.KindField, LorrovexWireType.UInt32, EventFieldIndexKind.RangeOnly), fields[TraceTableSchema.OrdinalKind]);
        Assert.Equal(TraceTableSchema.StatusField, fields[TraceTableSchema.OrdinalStatus].Name);
        // The first attribute lands at index ReservedFieldCount.
        Assert.Equal("http.route", fields[TraceTableSchema.ReservedFieldCount].Name);
    }

    [Theory]
    [InlineData("__x")]
    [InlineData(" __kind")]
    [InlineData(" ")]
    [InlineData("a", "a")]
    public void RefusesReservedBlankAndDuplicateAttributes(params string[] names)
        => Assert.Throws<ArgumentException>(() => new TraceTableSchema("spans", names.Select(n => new EventFieldSpec(n, LorrovexWireType.Text, EventFieldIndexKind.Exact)).ToList()));
}
