/// <summary>
/// Holder for deploy settings: URL, scheme name, local path and version. They are set once in the
/// constructor, and their private setters make them read-only to other code.
/// </summary>
public sealed class DeployInfo
{
    public string deployUrl
    {
        get; private set;
    }

    public string schemeName
    {
        get; private set; 
    }

    public string deployLocalPath
    {
        get; private set;
    }

    public string deployVersion
    {
        get; private set;
    }

    public DeployInfo(string deployUrl, string schemeName, string deployLocalPath, string deployVersion)
    {
        this.deployUrl = deployUrl;
        this.schemeName = schemeName;
        this.deployLocalPath = deployLocalPath;
        this.deployVersion = deployVersion;
    }
}
