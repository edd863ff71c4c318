/*
 * Binds the Embed Assembly menu entry and Ctrl+Shift+E to EmbeddedAssemblyILWriter. DeployAction
 * reports the Result of Write through Executed after running it in the background.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    public class EmbedAssemblyAction : DeployAction
    {
        private readonly IEmbeddedAssemblyILWriter _writer = new EmbeddedAssemblyILWriter();

        public EmbedAssemblyAction()
            : base("Embed Assembly", Keys.Control | Keys.Shift | Keys.E)
        {
        }

        protected override Result Execute(Project project, IEnumerable<DeployGridItem> items)
        {
            return _writer.Write(project, items);
        }
    }
}
