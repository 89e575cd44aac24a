namespace SelroRo;

/// <summary>
/// Role of a span in a trace; stored as UInt32 in the trace table's kind field.
/// </summary>
public enum SpanKind : uint
{
    Unspecified,
    Internal,
    Server,
    Client,
    Producer,
    Consumer,
}
