/*
 * Checks how an event table schema handles its inputs: names are trimmed into the descriptor, the
 * field list is copied, and ordinals follow list order. It also checks that 1 to 256 fields are
 * accepted, and that blank names, duplicate names and out-of-range field counts are refused.
 */
using LorrovexWire;

namespace SelroRo.Tests;

public sealed class EventTableSchemaTests
{
    private static EventFieldSpec Field(string name)
        => new(name, LorrovexWireType.Text, EventFieldIndexKind.Exact);

    [Fact]
    public void BuildsTrimmedDescriptorFromACopyOfTheFields()
    {
        List<EventFieldSpec> fields = [Field(" host "), new("at", LorrovexWireType.TimestampUtcNanos, EventFieldIndexKind.RangeOnly)];

        var schema = new EventTableSchema(" logs ", fields);
        // Added after construction, so the schema's copy must still hold only two fields.
        fields.Add(Field("late"));

        Assert.Equal("logs", schema.TableName);
        // The specs keep their untrimmed names; only the descriptor's names are trimmed.
        Assert.Equal([" host ", "at"], schema.Fields.Select(f => f.Name));
        var descriptor = schema.TypeDescriptor;
        Assert.Equal(("logs", 1, false), (descriptor.Name, descriptor.Version, descriptor.IsExtensible));
        Assert.Equal<LorrovexFieldDescriptor>(
            [
                new LorrovexFieldDescriptor("host", LorrovexWireType.Text, LorrovexFieldFlags.None, 0),
                new LorrovexFieldDescriptor("at", LorrovexWireType.TimestampUtcNanos, LorrovexFieldFlags.None, 1),
            ],
            descriptor.Fields);
    }

    [Fact]
    public void AcceptsTheMostFields()
        => Assert.Equal(255, new EventTableSchema("t", Enumerable.Range(0, 256).Select(i => Field($"f{i}")).ToList()).TypeDescriptor.Fields[255].Ordinal);

    [Theory]
    [InlineData(" ", 1)]
    [InlineData("t", 0)]
    [InlineData("t", 257)]
    public void RefusesBlankNameAndFieldCountOutOfRange(string tableName, int fieldCount)
        => Assert.ThrowsAny<ArgumentException>(() => new EventTableSchema(tableName, Enumerable.Range(0, fieldCount).Select(i => Field($"f{i}")).ToList()));

    [Theory]
    [InlineData(" ", "b")]
    [InlineData("a", " a ")]
    public void RefusesBlankAndDuplicateFieldNames(string first, string second)
        => Assert.Throws<ArgumentException>("fields", () => new EventTableSchema("t", [Field(first), Field(second)]));
}
