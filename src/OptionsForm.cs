/*
 * Loads the settings from the program's startup folder into a Config object and hands that same
 * object to a property grid, so every edit changes it in place. The OK click handler writes the
 * object back to the same folder. The form then closes through OK's DialogResult, and the caller
 * can read the edited values through Config.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EzDeploy.Core;

namespace EzDeploy
{
    /// <summary>
    /// Edits the program's settings. OK writes them to the program's folder and hands them on
    /// through Config; Cancel leaves the file as it was.
    /// </summary>
    public class OptionsForm : Form
    {
        #region [ Controls Fields ]
        private PropertyGrid pgConfig;
        private Button btnOk;
        private Button btnCancel;
        private IContainer components = null;
        #endregion

        private readonly Config _config;

        public OptionsForm()
        {
            InitializeComponent();

            _config = ConfigHelpers.Load(Application.StartupPath);
            // The grid edits _config directly, so Config shows the edits even after Cancel; only
            // the file on disk stays unchanged.
            pgConfig.SelectedObject = _config;
        }

        public Config Config
        {
            get { return _config; }
        }

        /// <summary>
        /// Wired to btnOk.Click. The form closes after this handler returns, because btnOk carries
        /// DialogResult.OK.
        /// </summary>
        private void SaveConfig(object sender, System.EventArgs e)
        {
            ConfigHelpers.Save(Application.StartupPath, _config);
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
            this.pgConfig = new PropertyGrid();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // pgConfig
            // 
            this.pgConfig.Dock = DockStyle.Top;
            this.pgConfig.Location = new Point(1, 1);
            this.pgConfig.Name = "pgConfig";
            this.pgConfig.Size = new Size(440, 200);
            this.pgConfig.TabIndex = 0;
            this.pgConfig.ToolbarVisible = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(282, 207);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(SaveConfig);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(363, 207);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(442, 236);
            this.Controls.Add(this.pgConfig);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
