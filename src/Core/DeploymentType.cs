/*
 * Whether a grid item goes into a deployment or is left out.
 */
namespace EzDeploy.Core
{
    public enum DeploymentType
    {
        Include,
        Exclude
    }
}
