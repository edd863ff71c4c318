/*
 * Opens a path or an address for the user; DirectoryBrowser implements it.
 */
namespace EzDeploy.Core
{
    public interface IDirectoryBrowser
    {
        void Browse(string path);
    }
}
