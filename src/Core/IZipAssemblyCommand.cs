/*
 * Marker ICommand for the zip command; it adds no members of its own.
 */
namespace EzDeploy.Core
{
    public interface IZipAssemblyCommand : ICommand
    {
    }
}
