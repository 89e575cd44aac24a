namespace SelroRo;

/// <summary>
/// Series metadata for discovery.
/// </summary>
public sealed record SeriesCatalogEntry(SeriesId Id, SeriesKey Key, int SampleCount);
