using System;
using System.Diagnostics;
using System.IO;

namespace EzDeploy.Core
{
    public class DirectoryBrowser : IDirectoryBrowser
    {
        private const string AddressSeparator = "://";

        #region IDirectoryBrowser Members

        /// <summary>
        /// Opens a folder, or the folder of a file, in the system's file manager, and an address
        /// in its browser. A path whose folder does not exist opens nothing.
        /// </summary>
        public void Browse(string path)
        {
            if (string.IsNullOrEmpty(path))
                return;

            if (path.Contains(AddressSeparator))
            {
                Open(path);
                return;
            }

            var folder = Directory.Exists(path) ? path : Path.GetDirectoryName(path);
            if (Directory.Exists(folder))
                Open(folder);
        }

        #endregion

        /// <summary>
        /// Windows' shell opens the target itself. Mono's shell execute does not reach the
        /// desktop's opener, so there xdg-open is run by name.
        /// </summary>
        private static void Open(string target)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }
    }
}
