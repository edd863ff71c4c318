/*
 * Wraps an AssemblyInfo as one grid row and exposes its status, referenced version, full path and
 * file name for binding. It also holds a settable DeploymentType that the actions read. Status
 * pictures come from a static cache shared by every row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace EzDeploy.Core
{
    /// <summary>
    /// One row of the assembly grid.
    /// </summary>
    public class DeployGridItem
    {
        /// <summary>
        /// Filled on demand by GetStatusImage, holding one entry for each status shown so far.
        /// </summary>
        private static readonly Dictionary<VersionStatus, Image> _statusImages = new Dictionary<VersionStatus, Image>();

        private readonly AssemblyInfo _assemblyName;
        private DeploymentType _deploymentType;

        public AssemblyInfo AssemblyName
        {
            get { return _assemblyName; }
        }

        public VersionStatus ItemStatus
        {
            get { return _assemblyName.Status; }
        }

        /// <summary>
        /// The referenced version, not the version of the file found.
        /// </summary>
        public string ItemVersion
        {
            get { return _assemblyName.Version; }
        }

        public string ItemFullPath
        {
            get { return _assemblyName.FullyQualifiedPath; }
        }

        public string ItemPath
        {
            // Keeps only the file name, so a path ending in lib\Foo.dll shows Foo.dll, and a null
            // path gives null.
            get { return Path.GetFileName(_assemblyName.FullyQualifiedPath); }
        }

        public Image ItemStatusImage
        {
            get { return GetStatusImage(ItemStatus); }
        }

        public DeploymentType DeploymentType
        {
            get { return _deploymentType; }
            set { _deploymentType = value; }
        }

        public DeployGridItem(AssemblyInfo assemblyInfo)
        {
            _assemblyName = assemblyInfo;
            // A row with Unknown status starts excluded and every other row starts included; the
            // exclude patterns may exclude more later.
            _deploymentType = assemblyInfo.Status == VersionStatus.Unknown ? DeploymentType.Exclude : DeploymentType.Include;
        }

        /// <summary>
        /// The picture for a status, shared by the grid and the legend. Images are made on first
        /// use on the thread that paints them.
        /// </summary>
        public static Image GetStatusImage(VersionStatus status)
        {
            Image image;
            if (!_statusImages.TryGetValue(status, out image))
            {
                Icon icon;
                switch (status)
                {
                    case VersionStatus.Same:
                        icon = SystemIcons.Information;
                        break;
                    case VersionStatus.Higher:
                        icon = SystemIcons.Question;
                        break;
                    case VersionStatus.Lower:
                        icon = SystemIcons.Warning;
                        break;
                    // Any other status, including Unknown, gets the error icon.
                    default:
                        icon = SystemIcons.Error;
                        break;
                }
                // Scales the system icon's bitmap to 16×16 so it fits a grid cell.
                image = new Bitmap(icon.ToBitmap(), 16, 16);
                _statusImages.Add(status, image);
            }
            return image;
        }
    }
}
