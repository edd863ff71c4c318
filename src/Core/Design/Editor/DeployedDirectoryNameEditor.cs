using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// Picks the folder the actions deploy to. A FolderBrowserDialog does the work: Mono's
    /// FolderNameEditor leaves its own folder browser unimplemented.
    /// </summary>
    public class DeployedDirectoryNameEditor : FolderNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = "Select the deployed directory.";
                folderBrowserDialog.SelectedPath = value as string ?? string.Empty;
                return folderBrowserDialog.ShowDialog() == DialogResult.OK ? folderBrowserDialog.SelectedPath : value;
            }
        }
    }
}
