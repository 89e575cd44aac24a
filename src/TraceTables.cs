/*
 * Maps trace tables onto ordinary event tables. TraceTableId converts to and from EventTableId
 * while keeping the same numeric value. TraceTableSchema builds an EventTableSchema whose first
 * nine fields are fixed trace columns, followed by the caller's attribute fields. The constructor
 * checks each attribute name against the reserved names and the "__" prefix before appending it,
 * so the ordinal constants match positions in the final field list.
 */
using System.Collections.Immutable;
using System.Globalization;
using LorrovexWire;

namespace SelroRo;

/// <summary>
/// Strict physical identity for a trace-specialized event table.
///
/// Trace tables are standard event tables underneath; this type only
/// adds an intent namespace so ordinary events do not accidentally claim a
/// distributed-tracing schema.
/// </summary>
public readonly record struct TraceTableId(ulong Value)
{
    public EventTableId AsEventTableId() => new(Value);

    public static TraceTableId FromEventTableId(EventTableId id) => new(id.Value);

    /// <summary>
    /// Invariant culture keeps the text form the same whatever the current locale is.
    /// </summary>
    public override string ToString() => Value.ToString(CultureInfo.InvariantCulture);
}

/// <summary>
/// Schema for creating a distributed-tracing table in an event engine.
///
/// Reserved fields are declared first with stable ordinals; attributes follow.
/// </summary>
public sealed class TraceTableSchema
{
    public const string TraceIdField = "__trace_id";
    public const string SpanIdField = "__span_id";
    public const string ParentSpanIdField = "__parent_span_id";
    public const string SpanNameField = "__span_name";
    public const string ServiceNameField = "__service_name";
    public const string StartTimeField = "__start_time";
    public const string EndTimeField = "__end_time";
    public const string KindField = "__kind";
    public const string StatusField = "__status";

    public const ushort OrdinalTraceId = 0;
    public const ushort OrdinalSpanId = 1;
    public const ushort OrdinalParentSpanId = 2;
    public const ushort OrdinalSpanName = 3;
    public const ushort OrdinalServiceName = 4;
    public const ushort OrdinalStartTime = 5;
    public const ushort OrdinalEndTime = 6;
    public const ushort OrdinalKind = 7;
    public const ushort OrdinalStatus = 8;

    /// <summary>
    /// Matches the nine entries in the reserved field list, so the first attribute lands at ordinal
    /// 9.
    /// </summary>
    public const int ReservedFieldCount = 9;

    public TraceTableSchema(
        string tableName,
        IReadOnlyList<EventFieldSpec> attributeFields)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(tableName);
        ArgumentNullException.ThrowIfNull(attributeFields);

        // The trimmed name, not the raw argument, is what goes into the underlying
        // EventTableSchema.
        TableName = tableName.Trim();
        // Copying into an immutable array means later changes to the caller's list do not alter
        // this schema.
        AttributeFields = [.. attributeFields];

        // List order must match the Ordinal constants above. Text identifiers get exact indexes,
        // while times, kind and status get range-only indexes.
        List<EventFieldSpec> fields =
        [
            new(TraceIdField, LorrovexWireType.Text, EventFieldIndexKind.Exact),
            new(SpanIdField, LorrovexWireType.Text, EventFieldIndexKind.Exact),
            new(ParentSpanIdField, LorrovexWireType.Text, EventFieldIndexKind.Exact),
            new(SpanNameField, LorrovexWireType.Text, EventFieldIndexKind.Exact),
            new(ServiceNameField, LorrovexWireType.Text, EventFieldIndexKind.Exact),
            new(StartTimeField, LorrovexWireType.TimestampUtcNanos, EventFieldIndexKind.RangeOnly),
            new(EndTimeField, LorrovexWireType.TimestampUtcNanos, EventFieldIndexKind.RangeOnly),
            new(KindField, LorrovexWireType.UInt32, EventFieldIndexKind.RangeOnly),
            new(StatusField, LorrovexWireType.UInt32, EventFieldIndexKind.RangeOnly),
        ];

        // Ordinal comparison makes the reserved-name check case-sensitive.
        HashSet<string> names = new(StringComparer.Ordinal)
        {
            TraceIdField, SpanIdField, ParentSpanIdField, SpanNameField,
            ServiceNameField, StartTimeField, EndTimeField, KindField, StatusField,
        };

        foreach (EventFieldSpec attribute in AttributeFields)
        {
            if (string.IsNullOrWhiteSpace(attribute.Name))
                throw new ArgumentException(
                    "Attribute field name cannot be null or whitespace.",
                    nameof(attributeFields));

            // The trimmed name is used only for validation, so " __x" is rejected as "__x". The
            // spec appended below still carries its original name.
            string attributeName = attribute.Name.Trim();
            if (attributeName.StartsWith("__", StringComparison.Ordinal)
                || names.Contains(attributeName))
            {
                throw new ArgumentException(
                    $"Attribute field '{attribute.Name}' must not collide with reserved trace fields.",
                    nameof(attributeFields));
            }

            fields.Add(attribute);
        }

        // Attributes follow the reserved fields in the order the caller gave them.
        EventSchema = new EventTableSchema(TableName, fields);
    }

    public string TableName { get; }
    public ImmutableArray<EventFieldSpec> AttributeFields { get; }
    public EventTableSchema EventSchema { get; }
}
