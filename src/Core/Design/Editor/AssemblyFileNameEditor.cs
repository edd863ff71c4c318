using System.Windows.Forms;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks the main assembly, an .exe or a .dll.
    /// </summary>
    public class AssemblyFileNameEditor : OpenFileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.Filter = "Assembly (*.exe;*.dll)|*.exe;*.dll";
            openFileDialog.Title = "Browse Main Assembly.";
        }
    }
}
