/*
 * Names the project settings that a ProjectPropertyChangedEventHandler can report as changed.
 */
namespace EzDeploy.Core
{
    public enum ProjectProperty
    {
        AssemblyFile,
        HideExcludedAssembly,
        Excluded
    }
}
