/*
 * Shows assemblies grouped by a shared key in a list and lets the user choose between excluding
 * them all or fixing them by hand. Each dictionary key becomes a list group holding one row per
 * item, with name, version, runtime and path in the same order as the columns. The choice comes
 * back as the dialog result: OK for Exclude All, Cancel for Manual Fix.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EzDeploy.Core;
using EzDeploy.Properties;

namespace EzDeploy
{
    public class DuplicateAssemblyNameForm : Form
    {
        #region [ Controls Fields ]
        private ListView lvItems;
        private Button btnExcludeAll;
        private Button btnManualFix;
        private ColumnHeader clmAssemblyName;
        private ColumnHeader clmAssemblyPath;
        private ColumnHeader clmFXVersion;
        private ColumnHeader clmVersion;
        private Label label1;
        private IContainer components = null;
        #endregion

        public DuplicateAssemblyNameForm(Dictionary<string, List<DeployGridItem>> source)
        {
            InitializeComponent();

            foreach (var item in source)
            {
                var group = new ListViewGroup(item.Key);
                lvItems.Groups.Add(group);

                foreach (var value in item.Value)
                {
                    var lvitem = new ListViewItem(new string[]{ value.AssemblyName.Name, 
                                                                value.ItemVersion, 
                                                                value.AssemblyName.Runtime.ToString(), 
                                                                value.ItemFullPath});
                    lvitem.Group = group;
                    lvItems.Items.Add(lvitem);
                }
            }
        }

        private void ManualFix(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, so this button, the Escape
            // key through CancelButton and closing the window all yield Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        private void ExcludeAll(object sender, System.EventArgs e)
        {
            // Enter also reaches this handler, because this button is the form's AcceptButton.
            this.DialogResult = DialogResult.OK;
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
            var assemblyNameGroup = new ListViewGroup("AssemblyName", HorizontalAlignment.Left);

            var resources = new ComponentResourceManager(typeof(DuplicateAssemblyNameForm));
            this.lvItems = new ListView();
            this.clmAssemblyName = new ColumnHeader();
            this.clmVersion = new ColumnHeader();
            this.clmFXVersion = new ColumnHeader();
            this.clmAssemblyPath = new ColumnHeader();
            this.label1 = new Label();
            this.btnManualFix = new Button();
            this.btnExcludeAll = new Button();
            this.SuspendLayout();
            // 
            // lvItems
            // 
            this.lvItems.Activation = ItemActivation.OneClick;
            this.lvItems.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.lvItems.AutoArrange = false;
            this.lvItems.Columns.AddRange(new ColumnHeader[] {
            this.clmAssemblyName, this.clmVersion, this.clmFXVersion, this.clmAssemblyPath
            }
            );
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            assemblyNameGroup.Header = "AssemblyName";
            assemblyNameGroup.Name = "cgAssemblyName";
            this.lvItems.Groups.AddRange(new ListViewGroup[] {
            assemblyNameGroup}
            );
            this.lvItems.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvItems.Location = new Point(1, 1);
            this.lvItems.MultiSelect = false;
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new Size(939, 250);
            this.lvItems.TabIndex = 0;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = View.Details;
            // 
            // clmAssemblyName
            // 
            this.clmAssemblyName.Text = "Assembly Name";
            this.clmAssemblyName.Width = 250;
            // 
            // clmVersion
            // 
            this.clmVersion.Text = "Version";
            // 
            // clmFXVersion
            // 
            this.clmFXVersion.Text = "Runtime";
            // 
            // clmAssemblyPath
            // 
            this.clmAssemblyPath.Text = "Assembly Path";
            this.clmAssemblyPath.Width = 540;
            // 
            // label1
            // 
            this.label1.Font = new Font("Trebuchet MS", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.DimGray;
            this.label1.Location = new Point(-1, 255);
            this.label1.Name = "label1";
            this.label1.Size = new Size(602, 44);
            this.label1.TabIndex = 3;
            this.label1.Text = "EzDeploy cannot deploy these duplicates Assemblies.\r\nYou can fix this error manu" +
                "aly or choose to exclude all duplicate Assemblies.";
            // 
            // btnManualFix
            // 
            this.btnManualFix.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnManualFix.BackgroundImage = global::EzDeploy.Properties.Resources.EditorZone_6025;
            this.btnManualFix.BackgroundImageLayout = ImageLayout.None;
            this.btnManualFix.DialogResult = DialogResult.Cancel;
            this.btnManualFix.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnManualFix.Location = new Point(855, 277);
            this.btnManualFix.Name = "btnManualFix";
            this.btnManualFix.Size = new Size(86, 23);
            this.btnManualFix.TabIndex = 2;
            this.btnManualFix.Text = "Manual Fix";
            this.btnManualFix.TextAlign = ContentAlignment.MiddleRight;
            this.btnManualFix.UseVisualStyleBackColor = true;
            this.btnManualFix.Click += new System.EventHandler(ManualFix);
            // 
            // btnExcludeAll
            // 
            this.btnExcludeAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnExcludeAll.BackColor = Color.LightGoldenrodYellow;
            this.btnExcludeAll.BackgroundImageLayout = ImageLayout.None;
            this.btnExcludeAll.Image = global::EzDeploy.Properties.Resources.ConnectionsZone_6776;
            this.btnExcludeAll.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnExcludeAll.Location = new Point(769, 277);
            this.btnExcludeAll.Name = "btnExcludeAll";
            this.btnExcludeAll.Size = new Size(84, 23);
            this.btnExcludeAll.TabIndex = 1;
            this.btnExcludeAll.Text = "Exclude All";
            this.btnExcludeAll.TextAlign = ContentAlignment.MiddleRight;
            this.btnExcludeAll.UseVisualStyleBackColor = false;
            this.btnExcludeAll.Click += new System.EventHandler(ExcludeAll);
            // 
            // DuplicateAssemblyNameForm
            // 
            this.AcceptButton = this.btnExcludeAll;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnManualFix;
            this.ClientSize = new Size(942, 303);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnManualFix);
            this.Controls.Add(this.btnExcludeAll);
            this.Controls.Add(this.lvItems);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DuplicateAssemblyNameForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Duplicated AssemblyName";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
