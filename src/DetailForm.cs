/*
 * Dialog that wraps one DeployGridItem in an AssemblyInfoFlat and shows it in a property grid with
 * its toolbar and help pane hidden. Close carries DialogResult.Cancel and is the CancelButton, so
 * Escape closes the form too.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EzDeploy.Core;

namespace EzDeploy
{
    /// <summary>
    /// Shows one grid item, found or missing, in a read-only property grid.
    /// </summary>
    public class DetailForm : Form
    {
        #region [ Controls Fields ]
        private PropertyGrid pgDetail;
        private Button btnClose;
        private IContainer components = null;
        #endregion

        public DetailForm(DeployGridItem item)
        {
            InitializeComponent();

            // This must come after InitializeComponent, because pgDetail is null until that call
            // creates it.
            pgDetail.SelectedObject = new AssemblyInfoFlat(item);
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
            this.pgDetail = new PropertyGrid();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // pgDetail
            // 
            this.pgDetail.Dock = DockStyle.Top;
            this.pgDetail.HelpVisible = false;
            this.pgDetail.Location = new Point(1, 1);
            this.pgDetail.Name = "pgDetail";
            this.pgDetail.Size = new Size(540, 218);
            this.pgDetail.TabIndex = 0;
            this.pgDetail.ToolbarVisible = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(463, 225);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // DetailForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(542, 254);
            this.Controls.Add(this.pgDetail);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Assembly Details";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
