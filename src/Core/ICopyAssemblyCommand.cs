/*
 * Marker ICommand for copying, so CopyAssemblyAction can hold it by this type.
 */
namespace EzDeploy.Core
{
    public interface ICopyAssemblyCommand : ICommand
    {
    }
}
