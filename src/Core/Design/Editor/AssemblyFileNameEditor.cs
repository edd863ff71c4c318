using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks the main assembly, an .exe or a .dll.
    /// </summary>
    public class AssemblyFileNameEditor : FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = "Assembly (*.exe;*.dll)|*.exe;*.dll";
            openFileDialog.Title = "Browse Main Assembly.";
        }
    }
}
