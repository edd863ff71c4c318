/*
 * Deploy action labelled "Zip Assembly" with the shortcut Ctrl+Shift+Z. Execute passes the items
 * and the project to its own ZipAssemblyCommand and returns that command's Result unchanged.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    public class ZipAssemblyAction : DeployAction
    {
        private readonly IZipAssemblyCommand _command = new ZipAssemblyCommand();

        public ZipAssemblyAction()
            : base("Zip Assembly", Keys.Control | Keys.Shift | Keys.Z)
        {
        }

        protected override Result Execute(Project project, IEnumerable<DeployGridItem> items)
        {
            return _command.Run(items, project);
        }
    }
}
