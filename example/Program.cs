/*
 * Builds an event table schema and a trace table schema, then prints each descriptor's fields with
 * their wire types and ordinals. It then compares two series keys whose labels are given in
 * different orders, and round-trips a trace table id through an event table id. Last, it prints
 * the message raised for an attribute name beginning with two underscores.
 */
using LorrovexWire;
using SelroRo;

var events = new EventTableSchema("logs", [
    new("host", LorrovexWireType.Text, EventFieldIndexKind.Exact),
    new("at", LorrovexWireType.TimestampUtcNanos, EventFieldIndexKind.RangeOnly),
]);
var traces = new TraceTableSchema("spans", [new("http.route", LorrovexWireType.Text, EventFieldIndexKind.Exact)]);
// The trace schema's descriptor comes from its inner event schema, so the reserved trace fields
// print before "http.route".
foreach (var descriptor in new[] { events.TypeDescriptor, traces.EventSchema.TypeDescriptor })
{
    foreach (var field in descriptor.Fields)
        Console.WriteLine($"{descriptor.Name}: {field.Name} {field.WireType} #{field.Ordinal}");
}

var first = new SeriesKey("cpu", new Dictionary<string, string> { ["host"] = "a", ["region"] = "b" });
var second = new SeriesKey("cpu", new Dictionary<string, string> { ["region"] = "b", ["host"] = "a" });
Console.WriteLine($"{first} {second} equal: {first.Equals(second)}");

var traceTable = new TraceTableId(42);
var eventTable = traceTable.AsEventTableId();
Console.WriteLine($"trace table {traceTable} -> event table {eventTable} -> trace table {TraceTableId.FromEventTableId(eventTable)}");

try
{
    // The tests expect names starting with "__" to be refused with an ArgumentException.
    _ = new TraceTableSchema("spans", [new("__x", LorrovexWireType.Text, EventFieldIndexKind.Exact)]);
}
catch (ArgumentException e)
{
    Console.WriteLine(e.Message);
}
