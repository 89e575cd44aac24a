namespace SelroRo;

/// <summary>
/// Reports metadata about a primary file and its WAL file.
/// </summary>
public sealed record TimeDoctorReport(
    string PrimaryPath,
    string WalPath,
    long ActiveSeriesCount,
    long TotalSampleCount,
    long ActiveEventTableCount,
    long TotalEventCount,
    long PrimaryLengthBytes,
    long WalLengthBytes,
    int MaxActiveSeries,
    ushort PrimaryFormatVersion,
    ushort WalFormatVersion);
