namespace EzDeploy
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle itemPathStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.includeAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.includeAllValidAssemblyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtLoading = new System.Windows.Forms.Label();
            this.lbAssemblyFullName = new System.Windows.Forms.Label();
            this.dgAssemblies = new System.Windows.Forms.DataGridView();
            this.ItemPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCopyAssemblyFullName = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectProperty = new System.Windows.Forms.PropertyGrid();
            this.saveProjectFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openProjectFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.openStrongNameKeyFile = new System.Windows.Forms.OpenFileDialog();
            this.picLoading = new System.Windows.Forms.PictureBox();
            this.picProperty = new System.Windows.Forms.PictureBox();
            this.statusColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.deploymentTypeCell = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tsmBrowseAssemblyDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.deployGridItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tsoOption = new System.Windows.Forms.ToolStripMenuItem();
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBrowseSourceAssemblyDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBrowseDeploymentDirectory = new System.Windows.Forms.ToolStripMenuItem();
            this.menu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssemblies)).BeginInit();
            this.gridMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deployGridItemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.menuAction,
            this.helpToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(734, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOpenProject,
            this.tsmSaveProject,
            this.toolStripSeparator1,
            this.tsoOption,
            this.tsmClose});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // tsmOpenProject
            // 
            this.tsmOpenProject.Name = "tsmOpenProject";
            this.tsmOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.tsmOpenProject.Size = new System.Drawing.Size(200, 22);
            this.tsmOpenProject.Text = "Open &Project...";
            this.tsmOpenProject.Click += new System.EventHandler(this.OpenProjectFile);
            // 
            // tsmSaveProject
            // 
            this.tsmSaveProject.Name = "tsmSaveProject";
            this.tsmSaveProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.tsmSaveProject.Size = new System.Drawing.Size(200, 22);
            this.tsmSaveProject.Text = "&Save Project...";
            this.tsmSaveProject.Click += new System.EventHandler(this.SaveProject);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.tsmClose.Size = new System.Drawing.Size(200, 22);
            this.tsmClose.Text = "&Close...";
            this.tsmClose.Click += new System.EventHandler(this.CloseForm);
            // 
            // menuAction
            // 
            this.menuAction.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.includeAllToolStripMenuItem1,
            this.includeAllValidAssemblyToolStripMenuItem,
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem,
            this.toolStripSeparator2,
            this.tsmBrowseSourceAssemblyDirectory,
            this.tsmBrowseDeploymentDirectory});
            this.menuAction.Enabled = false;
            this.menuAction.Name = "menuAction";
            this.menuAction.Size = new System.Drawing.Size(54, 20);
            this.menuAction.Text = "&Action";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(320, 6);
            // 
            // includeAllToolStripMenuItem1
            // 
            this.includeAllToolStripMenuItem1.Name = "includeAllToolStripMenuItem1";
            this.includeAllToolStripMenuItem1.Size = new System.Drawing.Size(323, 22);
            this.includeAllToolStripMenuItem1.Text = "&Include All Assembly";
            this.includeAllToolStripMenuItem1.Click += new System.EventHandler(this.IncludeAll);
            // 
            // includeAllValidAssemblyToolStripMenuItem
            // 
            this.includeAllValidAssemblyToolStripMenuItem.Name = "includeAllValidAssemblyToolStripMenuItem";
            this.includeAllValidAssemblyToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.includeAllValidAssemblyToolStripMenuItem.Text = "Include All Valid Assembly";
            this.includeAllValidAssemblyToolStripMenuItem.Click += new System.EventHandler(this.IncludeOnlyValidItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(320, 6);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.toolStripSeparator6,
            this.documentationToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.ShowAboutForm);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(163, 6);
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.documentationToolStripMenuItem.Text = "&Documentation...";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.BrowseDocumentation);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(734, 441);
            this.panel1.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.dgAssemblies);
            this.panel3.Controls.Add(this.projectProperty);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(2, 1, 1, 1);
            this.panel3.Size = new System.Drawing.Size(734, 441);
            this.panel3.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel2.Controls.Add(this.txtLoading);
            this.panel2.Controls.Add(this.picLoading);
            this.panel2.Controls.Add(this.picProperty);
            this.panel2.Controls.Add(this.lbAssemblyFullName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(2, 399);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(731, 41);
            this.panel2.TabIndex = 3;
            // 
            // txtLoading
            // 
            this.txtLoading.AutoSize = true;
            this.txtLoading.Font = new System.Drawing.Font("Trebuchet MS", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLoading.ForeColor = System.Drawing.Color.OliveDrab;
            this.txtLoading.Location = new System.Drawing.Point(18, 22);
            this.txtLoading.Name = "txtLoading";
            this.txtLoading.Size = new System.Drawing.Size(75, 16);
            this.txtLoading.TabIndex = 4;
            this.txtLoading.Text = "Processing...";
            this.txtLoading.Visible = false;
            // 
            // lbAssemblyFullName
            // 
            this.lbAssemblyFullName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAssemblyFullName.ForeColor = System.Drawing.Color.Black;
            this.lbAssemblyFullName.Location = new System.Drawing.Point(21, 5);
            this.lbAssemblyFullName.Name = "lbAssemblyFullName";
            this.lbAssemblyFullName.Size = new System.Drawing.Size(415, 29);
            this.lbAssemblyFullName.TabIndex = 1;
            // 
            // dgAssemblies
            // 
            this.dgAssemblies.AllowDrop = true;
            this.dgAssemblies.AllowUserToAddRows = false;
            this.dgAssemblies.AllowUserToDeleteRows = false;
            this.dgAssemblies.AllowUserToResizeColumns = false;
            this.dgAssemblies.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgAssemblies.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgAssemblies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgAssemblies.AutoGenerateColumns = false;
            this.dgAssemblies.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dgAssemblies.BackgroundColor = System.Drawing.Color.White;
            this.dgAssemblies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgAssemblies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAssemblies.ColumnHeadersVisible = false;
            this.dgAssemblies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.statusColumn,
            this.ItemPath,
            this.deploymentTypeCell});
            this.dgAssemblies.ContextMenuStrip = this.gridMenu;
            this.dgAssemblies.DataSource = this.deployGridItemBindingSource;
            this.dgAssemblies.GridColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgAssemblies.Location = new System.Drawing.Point(3, 148);
            this.dgAssemblies.MultiSelect = false;
            this.dgAssemblies.Name = "dgAssemblies";
            this.dgAssemblies.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgAssemblies.RowHeadersVisible = false;
            this.dgAssemblies.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.BackColor = System.Drawing.Color.White;
            rowsStyle.Padding = new System.Windows.Forms.Padding(1);
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            rowsStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgAssemblies.RowsDefaultCellStyle = rowsStyle;
            this.dgAssemblies.RowTemplate.Height = 23;
            this.dgAssemblies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAssemblies.Size = new System.Drawing.Size(731, 247);
            this.dgAssemblies.TabIndex = 0;
            this.dgAssemblies.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ShowDetailForm);
            this.dgAssemblies.SelectionChanged += new System.EventHandler(this.DataGridViewSelectionChanged);
            this.dgAssemblies.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.dgAssemblies.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // ItemPath
            // 
            this.ItemPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ItemPath.DataPropertyName = "ItemPath";
            itemPathStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            itemPathStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            itemPathStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            itemPathStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ItemPath.DefaultCellStyle = itemPathStyle;
            this.ItemPath.HeaderText = "Name";
            this.ItemPath.Name = "ItemPath";
            this.ItemPath.ReadOnly = true;
            // 
            // gridMenu
            // 
            this.gridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewDetailsToolStripMenuItem,
            this.toolStripSeparator4,
            this.tsmCopyAssemblyFullName,
            this.tsmBrowseAssemblyDirectory,
            this.toolStripSeparator3,
            this.legendToolStripMenuItem});
            this.gridMenu.Name = "gridMenu";
            this.gridMenu.Size = new System.Drawing.Size(218, 104);
            this.gridMenu.Opening += new System.ComponentModel.CancelEventHandler(this.GridMenuOpening);
            // 
            // viewDetailsToolStripMenuItem
            // 
            this.viewDetailsToolStripMenuItem.Name = "viewDetailsToolStripMenuItem";
            this.viewDetailsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.viewDetailsToolStripMenuItem.Text = "&View Details..";
            this.viewDetailsToolStripMenuItem.Click += new System.EventHandler(this.ShowDetailForm);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(214, 6);
            // 
            // tsmCopyAssemblyFullName
            // 
            this.tsmCopyAssemblyFullName.Name = "tsmCopyAssemblyFullName";
            this.tsmCopyAssemblyFullName.Size = new System.Drawing.Size(217, 22);
            this.tsmCopyAssemblyFullName.Text = "&Copy Assembly FullName";
            this.tsmCopyAssemblyFullName.Click += new System.EventHandler(this.CopyAssemblyFullName);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(214, 6);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.legendToolStripMenuItem.Text = "&Legend...";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.ShowLegendForm);
            // 
            // projectProperty
            // 
            this.projectProperty.AllowDrop = true;
            this.projectProperty.BackColor = System.Drawing.SystemColors.Control;
            this.projectProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.projectProperty.HelpVisible = false;
            this.projectProperty.LineColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.projectProperty.Location = new System.Drawing.Point(2, 1);
            this.projectProperty.Name = "projectProperty";
            this.projectProperty.Size = new System.Drawing.Size(731, 157);
            this.projectProperty.TabIndex = 2;
            this.projectProperty.ToolbarVisible = false;
            this.projectProperty.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.projectProperty.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            // 
            // saveProjectFileDialog
            // 
            this.saveProjectFileDialog.DefaultExt = "ezd";
            this.saveProjectFileDialog.FileName = "*.ezd";
            this.saveProjectFileDialog.Filter = "EzDeploy Project|*.ezd";
            this.saveProjectFileDialog.Title = "Save Project File.";
            // 
            // openProjectFileDialog
            // 
            this.openProjectFileDialog.DefaultExt = "ezd";
            this.openProjectFileDialog.FileName = "*.ezd";
            this.openProjectFileDialog.Filter = "EzDeploy Project|*.ezd";
            this.openProjectFileDialog.Title = "Open Project File.";
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "EzDeploy Notification Center";
            this.notifyIcon.Visible = true;
            // 
            // openStrongNameKeyFile
            // 
            this.openStrongNameKeyFile.DefaultExt = "snk";
            this.openStrongNameKeyFile.FileName = "*.snk";
            this.openStrongNameKeyFile.Filter = "StrongName Key File|*.snk";
            this.openStrongNameKeyFile.Title = "Browse StrongName Key File.";
            // 
            // picLoading
            // 
            this.picLoading.Image = global::EzDeploy.Properties.Resources.loading;
            this.picLoading.Location = new System.Drawing.Point(2, 22);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new System.Drawing.Size(16, 16);
            this.picLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLoading.TabIndex = 3;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // picProperty
            // 
            this.picProperty.Image = global::EzDeploy.Properties.Resources.CheckConstraints_5634;
            this.picProperty.Location = new System.Drawing.Point(3, 4);
            this.picProperty.Name = "picProperty";
            this.picProperty.Size = new System.Drawing.Size(16, 16);
            this.picProperty.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picProperty.TabIndex = 2;
            this.picProperty.TabStop = false;
            this.picProperty.Visible = false;
            // 
            // statusColumn
            // 
            this.statusColumn.DataPropertyName = "ItemStatusImage";
            this.statusColumn.HeaderText = "";
            this.statusColumn.MinimumWidth = 20;
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.ReadOnly = true;
            this.statusColumn.Width = 20;
            // 
            // deploymentTypeCell
            // 
            this.deploymentTypeCell.DataPropertyName = "DeploymentType";
            this.deploymentTypeCell.HeaderText = "Deploy";
            this.deploymentTypeCell.MinimumWidth = 80;
            this.deploymentTypeCell.Name = "deploymentTypeCell";
            this.deploymentTypeCell.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.deploymentTypeCell.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.deploymentTypeCell.Width = 80;
            // 
            // tsmBrowseAssemblyDirectory
            // 
            this.tsmBrowseAssemblyDirectory.Image = global::EzDeploy.Properties.Resources.folder_Open_16xMD;
            this.tsmBrowseAssemblyDirectory.Name = "tsmBrowseAssemblyDirectory";
            this.tsmBrowseAssemblyDirectory.Size = new System.Drawing.Size(217, 22);
            this.tsmBrowseAssemblyDirectory.Text = "&Browse Assembly Directory";
            this.tsmBrowseAssemblyDirectory.Click += new System.EventHandler(this.BrowseAssemblyDirectory);
            // 
            // deployGridItemBindingSource
            // 
            this.deployGridItemBindingSource.DataSource = typeof(EzDeploy.Core.DeployGridItem);
            // 
            // tsoOption
            // 
            this.tsoOption.Image = global::EzDeploy.Properties.Resources.PrepareProcess;
            this.tsoOption.Name = "tsoOption";
            this.tsoOption.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.O)));
            this.tsoOption.Size = new System.Drawing.Size(200, 22);
            this.tsoOption.Text = "&Options...";
            this.tsoOption.Click += new System.EventHandler(this.ShowOptionForm);
            // 
            // includeAllValidAssemblyWithExcludePatternToolStripMenuItem
            // 
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem.Image = global::EzDeploy.Properties.Resources.filter_16xMD;
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem.Name = "includeAllValidAssemblyWithExcludePatternToolStripMenuItem";
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem.Size = new System.Drawing.Size(323, 22);
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem.Text = "Include All Valid Assembly with Exclude Pattern";
            this.includeAllValidAssemblyWithExcludePatternToolStripMenuItem.Click += new System.EventHandler(this.IncludeOnlyValidItemWithPattern);
            // 
            // tsmBrowseSourceAssemblyDirectory
            // 
            this.tsmBrowseSourceAssemblyDirectory.Image = global::EzDeploy.Properties.Resources.folder_Open_16xMD;
            this.tsmBrowseSourceAssemblyDirectory.Name = "tsmBrowseSourceAssemblyDirectory";
            this.tsmBrowseSourceAssemblyDirectory.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.tsmBrowseSourceAssemblyDirectory.Size = new System.Drawing.Size(323, 22);
            this.tsmBrowseSourceAssemblyDirectory.Text = "Browse &Assembly Directory";
            this.tsmBrowseSourceAssemblyDirectory.Click += new System.EventHandler(this.BrowseAssemblySourceDirectory);
            // 
            // tsmBrowseDeploymentDirectory
            // 
            this.tsmBrowseDeploymentDirectory.Image = global::EzDeploy.Properties.Resources.folder_Open_16xMD;
            this.tsmBrowseDeploymentDirectory.Name = "tsmBrowseDeploymentDirectory";
            this.tsmBrowseDeploymentDirectory.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.tsmBrowseDeploymentDirectory.Size = new System.Drawing.Size(323, 22);
            this.tsmBrowseDeploymentDirectory.Text = "&Browse Deployment Directory";
            this.tsmBrowseDeploymentDirectory.Click += new System.EventHandler(this.BrowseDeploymentDirectory);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 465);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(750, 1000);
            this.MinimumSize = new System.Drawing.Size(750, 500);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EzDeploy";
            this.Load += new System.EventHandler(this.FormLoad);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAssemblies)).EndInit();
            this.gridMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deployGridItemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmClose;
        private System.Windows.Forms.ToolStripMenuItem tsmOpenProject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmSaveProject;
        private System.Windows.Forms.ToolStripMenuItem menuAction;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView dgAssemblies;
        private System.Windows.Forms.BindingSource deployGridItemBindingSource;
        private System.Windows.Forms.ContextMenuStrip gridMenu;
        private System.Windows.Forms.ToolStripMenuItem tsoOption;
        private System.Windows.Forms.PropertyGrid projectProperty;
        private System.Windows.Forms.SaveFileDialog saveProjectFileDialog;
        private System.Windows.Forms.OpenFileDialog openProjectFileDialog;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picProperty;
        private System.Windows.Forms.Label lbAssemblyFullName;
        private System.Windows.Forms.ToolStripMenuItem tsmBrowseAssemblyDirectory;
        private System.Windows.Forms.ToolStripMenuItem tsmCopyAssemblyFullName;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.PictureBox picLoading;
        private System.Windows.Forms.Label txtLoading;
        private System.Windows.Forms.DataGridViewImageColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemPath;
        private System.Windows.Forms.DataGridViewComboBoxColumn deploymentTypeCell;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem includeAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem includeAllValidAssemblyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem includeAllValidAssemblyWithExcludePatternToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmBrowseDeploymentDirectory;
        private System.Windows.Forms.OpenFileDialog openStrongNameKeyFile;
        private System.Windows.Forms.ToolStripMenuItem tsmBrowseSourceAssemblyDirectory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
    }
}
