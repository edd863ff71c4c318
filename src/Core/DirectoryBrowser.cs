using System.Diagnostics;
using System.IO;

namespace EzDeploy.Core
{
    public class DirectoryBrowser : IDirectoryBrowser
    {
        #region IDirectoryBrowser Members

        /// <summary>
        /// Opens a folder, or the folder of a file, in the system's file manager. A path whose
        /// folder does not exist opens nothing.
        /// </summary>
        public void Browse(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;

            var folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (Directory.Exists(folder))
                Process.Start(folder);
        }

        #endregion
    }
}
