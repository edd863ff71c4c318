using System.Windows.Forms.Design;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks the folder the actions deploy to.
    /// </summary>
    public class DeployedDirectoryNameEditor : FolderNameEditor
    {
        protected override void InitializeDialog(FolderBrowser folderBrowser)
        {
            base.InitializeDialog(folderBrowser);
            folderBrowser.Description = "Select the deployed directory.";
        }
    }
}
