using System.Windows.Forms;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks a strong name key file (.snk).
    /// </summary>
    public class StrongNameKeyFileNameEditor : OpenFileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            openFileDialog.Filter = "StrongName Key File|*.snk";
            openFileDialog.Title = "Browse StrongName Key File.";
        }
    }
}
