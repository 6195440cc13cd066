/// <summary>
/// Holds compile-time version and deployment constants and formats them into one line for logging.
/// </summary>
public static class AppVersion
{
    public const int VersionMajor = 1;
    public const int VersionMinor = 8;
    public const int VersionBuild = 31;

    /// <summary>
    /// VersionName repeats the three numeric parts joined with dots and has to be kept in step with
    /// them by hand.
    /// </summary>
    public const string VersionName = "1.8.31";
    public const int PhotonVersion = 1;

    public const string DeploySchemeName = "DataScheme";
    public const string DeployPath = "static/deploy";
    /// <summary>
    /// DeployVersion is a plain static field, so it can change at run time, unlike the constants
    /// above.
    /// </summary>
    public static string DeployVersion = "11.32";
    public static readonly string[] DeployVersions = new string[] {
        "11.32",
    };

    public static string ToString()
    {
        return string.Format("VersionName: {0}; PhotonVersion: {1}; DeployVersion: {2}; DeployVersions: {3}; DeployPath: {4}; DeploySchemeName: {5}",
            VersionName, PhotonVersion, DeployVersion, DeployVersions, DeployPath, DeploySchemeName);
    }
}
