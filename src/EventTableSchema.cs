/*
 * Checks an event table's name and field list, then turns them into an immutable schema whose wire
 * type descriptor is built once in the constructor. Field order is kept and becomes each field's
 * ordinal.
 */
using LorrovexWire;
using System.Collections.Immutable;

namespace SelroRo;

/// <summary>
/// Immutable schema for an append-only event table: <see cref="LorrovexTypeDescriptor"/> from <see cref="LorrovexWire"/> plus indexing metadata.
/// </summary>
public sealed class EventTableSchema
{
    public EventTableSchema(string tableName, IReadOnlyList<EventFieldSpec> fields)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(tableName);
        ArgumentNullException.ThrowIfNull(fields);
        if (fields.Count == 0)
            throw new ArgumentException("Event table requires at least one field.", nameof(fields));

        // The 256 cap keeps each field's position within what BuildTypeDescriptor numbers with its
        // ushort counter.
        if (fields.Count > 256)
            throw new ArgumentException("Event table supports at most 256 fields.", nameof(fields));

        TableName = tableName.Trim();
        // Copies the caller's list, so later changes to that list don't alter the schema.
        Fields = [.. fields];
        var seen = new HashSet<string>(StringComparer.Ordinal);
        foreach (var f in Fields)
        {
            if (string.IsNullOrWhiteSpace(f.Name))
                throw new ArgumentException("Field name cannot be null or whitespace.", nameof(fields));

            // Duplicates are found after trimming and compared case-sensitively, so "id" and " id
            // " clash but "Id" and "id" don't.
            if (!seen.Add(f.Name.Trim()))
                throw new ArgumentException($"Duplicate field name '{f.Name}'.", nameof(fields));
        }

        // Runs last because it reads Fields and TableName, which must already be set and
        // validated.
        TypeDescriptor = BuildTypeDescriptor();
    }

    public string TableName { get; }

    public ImmutableArray<EventFieldSpec> Fields { get; }

    public LorrovexTypeDescriptor TypeDescriptor { get; }

    private LorrovexTypeDescriptor BuildTypeDescriptor()
    {
        var builder = ImmutableArray.CreateBuilder<LorrovexFieldDescriptor>(Fields.Length);
        for (ushort i = 0; i < Fields.Length; i++)
        {
            var f = Fields[i];
            // Names are trimmed as in the duplicate check, and each field's position in Fields
            // becomes its ordinal.
            builder.Add(new LorrovexFieldDescriptor(f.Name.Trim(), f.WireType, LorrovexFieldFlags.None, i));
        }

        return new LorrovexTypeDescriptor(TableName, 1, builder.ToImmutable(), false);
    }
}
