/*
 * Builds the legend in the constructor. For each VersionStatus value, it adds a 16-pixel picture
 * from DeployGridItem.GetStatusImage and then a label from Describe. The table has two columns, a
 * fixed 24-pixel one for the picture and an auto-sized one for the text, so each picture and label
 * pair fills one row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EzDeploy.Core;

namespace EzDeploy
{
    /// <summary>
    /// Shows each status picture of the assembly grid with what it means.
    /// </summary>
    public class LegendForm : Form
    {
        #region [ Controls Fields ]
        private TableLayoutPanel tlpLegend;
        private Button btnClose;
        private IContainer components = null;
        #endregion

        public LegendForm()
        {
            InitializeComponent();

            // Enum.GetValues returns Unknown, Same, Higher and Lower in value order, so four rows
            // appear. A new VersionStatus member adds a row by itself and gets Describe's default
            // text until a case is added for it.
            foreach (VersionStatus status in Enum.GetValues(typeof(VersionStatus)))
            {
                tlpLegend.Controls.Add(new PictureBox
                {
                    Image = DeployGridItem.GetStatusImage(status),
                    Size = new Size(16, 16),
                    Tag = status,
                });
                tlpLegend.Controls.Add(new Label
                {
                    AutoSize = true,
                    Text = Describe(status),
                });
            }
        }

        private static string Describe(VersionStatus status)
        {
            switch (status)
            {
                case VersionStatus.Same:
                    return "Found, with the referenced version.";
                case VersionStatus.Higher:
                    return "Found, with a higher version than the referenced one.";
                case VersionStatus.Lower:
                    return "Found, with a lower version than the referenced one.";
                // Unknown falls here, as does any status without its own case, so it reads as not
                // found and excluded.
                default:
                    return "Not found; the assembly is excluded.";
            }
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
            this.tlpLegend = new TableLayoutPanel();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // tlpLegend
            // 
            this.tlpLegend.ColumnCount = 2;
            this.tlpLegend.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 24F));
            this.tlpLegend.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tlpLegend.Location = new Point(9, 9);
            this.tlpLegend.Name = "tlpLegend";
            this.tlpLegend.Size = new Size(360, 100);
            this.tlpLegend.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(294, 115);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // LegendForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(378, 147);
            this.Controls.Add(this.tlpLegend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LegendForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Legend";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
