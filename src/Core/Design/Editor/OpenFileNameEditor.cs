using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace EzDeploy.Core.Design.Editor
{
    /// <summary>
    /// A FileNameEditor that shows its own dialog: Mono's FileNameEditor leaves EditValue and
    /// InitializeDialog unimplemented. Subclasses set the dialog's filter in InitializeDialog.
    /// </summary>
    public abstract class OpenFileNameEditor : FileNameEditor
    {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                InitializeDialog(openFileDialog);
                openFileDialog.FileName = value as string;
                return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : value;
            }
        }
    }
}
