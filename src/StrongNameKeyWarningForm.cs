/*
 * Fills the key-file box from the project's strong-name key file and opens the browse dialog in
 * the main assembly's folder. OK is enabled only while the box names an existing file.
 * KeyFileChanged enforces this: it runs once from the constructor and again on every text change,
 * including the change made when a file is picked in the browse dialog. StrongNameKeyFile reads
 * the box directly, so it returns whatever text is in it, whichever button closed the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EzDeploy.Core;

namespace EzDeploy
{
    /// <summary>
    /// Asked before embedding into an assembly with a public key and no key file. The caller reads
    /// DialogResult: OK signs with StrongNameKeyFile, Ignore goes on without a key, Cancel stops.
    /// </summary>
    public class StrongNameKeyWarningForm : Form
    {
        #region [ Controls Fields ]
        private Label lbMessage;
        private TextBox txtKeyFile;
        private Button btnBrowse;
        private Button btnOk;
        private Button btnWithoutKey;
        private Button btnCancel;
        private OpenFileDialog openStrongNameKeyFile;
        private IContainer components = null;
        #endregion

        public StrongNameKeyWarningForm(Project project)
        {
            InitializeComponent();

            txtKeyFile.Text = project.StrongnameKeyFile;
            // Skipped when no main assembly path is set, which leaves the dialog at its default
            // folder.
            if (!string.IsNullOrEmpty(project.AssemblyFile))
                openStrongNameKeyFile.InitialDirectory = Path.GetDirectoryName(project.AssemblyFile);
            // Setting the text to an empty or unchanged value raises no TextChanged, so this call
            // sets OK's first state explicitly.
            KeyFileChanged(this, System.EventArgs.Empty);
        }

        public string StrongNameKeyFile
        {
            get { return txtKeyFile.Text; }
        }

        private void BrowseKeyFile(object sender, System.EventArgs e)
        {
            if (openStrongNameKeyFile.ShowDialog(this) == DialogResult.OK)
                txtKeyFile.Text = openStrongNameKeyFile.FileName;
        }

        /// <summary>
        /// OK needs an existing key file.
        /// </summary>
        private void KeyFileChanged(object sender, System.EventArgs e)
        {
            // Only existence is tested, not the file's contents. An empty path gives false, so an
            // empty box disables OK.
            btnOk.Enabled = File.Exists(txtKeyFile.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new Container();
            this.lbMessage = new Label();
            this.txtKeyFile = new TextBox();
            this.btnBrowse = new Button();
            this.btnOk = new Button();
            this.btnWithoutKey = new Button();
            this.btnCancel = new Button();
            this.openStrongNameKeyFile = new OpenFileDialog();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new Point(9, 9);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new Size(440, 44);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "The main assembly has a strong name, but no key file is set.\r\nChoose a key file to sign" +
                " the embedded assembly, or go on without a key.";
            // 
            // txtKeyFile
            // 
            this.txtKeyFile.Location = new Point(12, 58);
            this.txtKeyFile.Name = "txtKeyFile";
            this.txtKeyFile.Size = new Size(402, 20);
            this.txtKeyFile.TabIndex = 1;
            this.txtKeyFile.TextChanged += new System.EventHandler(KeyFileChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(418, 56);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(31, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(BrowseKeyFile);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(148, 92);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnWithoutKey
            // 
            this.btnWithoutKey.DialogResult = DialogResult.Ignore;
            this.btnWithoutKey.Location = new Point(229, 92);
            this.btnWithoutKey.Name = "btnWithoutKey";
            this.btnWithoutKey.Size = new Size(139, 23);
            this.btnWithoutKey.TabIndex = 4;
            this.btnWithoutKey.Text = "Continue Without Key";
            this.btnWithoutKey.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(374, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // openStrongNameKeyFile
            // 
            this.openStrongNameKeyFile.DefaultExt = "snk";
            this.openStrongNameKeyFile.Filter = "StrongName Key File|*.snk";
            this.openStrongNameKeyFile.Title = "Browse StrongName Key File.";
            // 
            // StrongNameKeyWarningForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(461, 127);
            this.Controls.Add(this.lbMessage);
            this.Controls.Add(this.txtKeyFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnWithoutKey);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StrongNameKeyWarningForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Strong Name Key";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
