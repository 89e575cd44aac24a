namespace SelroRo;

/// <summary>
/// Describes a backup of a primary file and its WAL file.
/// </summary>
public sealed record TimeBackupManifest(
    ushort ManifestVersion,
    string PrimaryFileName,
    string WalFileName,
    uint PrimaryCrc32,
    uint WalCrc32,
    long CreatedUnixSeconds);
