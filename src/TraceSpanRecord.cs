using System.Collections.Immutable;
using LorrovexWire;

namespace SelroRo;

/// <summary>
/// One distributed-tracing span.
/// </summary>
public sealed record TraceSpanRecord(
    string TraceId,
    string SpanId,
    string ParentSpanId,
    string SpanName,
    string ServiceName,
    long StartTimeUnixNanos,
    long EndTimeUnixNanos,
    SpanKind Kind,
    SpanStatus Status,
    ImmutableArray<LorrovexCellValue> Attributes);
