using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks a strong name key file (.snk).
    /// </summary>
    public class StrongNameKeyFileNameEditor : FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = "StrongName Key File|*.snk";
            openFileDialog.Title = "Browse StrongName Key File.";
        }
    }
}
