namespace EzDeploy.Core
{
    /// <summary>
    /// How the assembly found for a reference compares with the referenced version.
    /// </summary>
    public enum VersionStatus
    {
        Unknown,
        Same,
        Higher,
        Lower
    }
}
