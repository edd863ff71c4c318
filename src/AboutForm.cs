/*
 * Shows a fixed-size About dialog whose labels get the product name and this assembly's version
 * once InitializeComponent has built the controls. Its one button is both the accept and the
 * cancel button, so Enter or Escape closes the dialog with DialogResult.OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EzDeploy
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public class AboutForm : Form
    {
        #region [ Controls Fields ]
        private Label lbProduct;
        private Label lbVersion;
        private Button btnOk;
        private IContainer components = null;
        #endregion

        public AboutForm()
        {
            // Must run first, because the labels are null until it creates them.
            InitializeComponent();

            lbProduct.Text = Application.ProductName;
            lbVersion.Text = "Version " + typeof(AboutForm).Assembly.GetName().Version;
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
            this.lbProduct = new Label();
            this.lbVersion = new Label();
            this.btnOk = new Button();
            this.SuspendLayout();
            // 
            // lbProduct
            // 
            this.lbProduct.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbProduct.ForeColor = Color.DimGray;
            this.lbProduct.Location = new Point(12, 9);
            this.lbProduct.Name = "lbProduct";
            this.lbProduct.Size = new Size(260, 24);
            this.lbProduct.TabIndex = 0;
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new Point(12, 38);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new Size(260, 20);
            this.lbVersion.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(197, 66);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnOk;
            this.ClientSize = new Size(284, 98);
            this.Controls.Add(this.lbProduct);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
