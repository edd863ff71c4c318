/*
 * Binds the Copy Assembly menu entry and Ctrl+Shift+C to CopyAssemblyCommand. DeployAction runs
 * Execute off the UI thread once its Executing handlers allow it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    public class CopyAssemblyAction : DeployAction
    {
        private readonly ICopyAssemblyCommand _command = new CopyAssemblyCommand();

        public CopyAssemblyAction()
            : base("Copy Assembly", Keys.Control | Keys.Shift | Keys.C)
        {
        }

        protected override Result Execute(Project project, IEnumerable<DeployGridItem> items)
        {
            return _command.Run(items, project);
        }
    }
}
