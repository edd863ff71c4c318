/*
 * Runs the main window around one Project, edited in a property grid, and a grid of deploy items
 * resolved from that project's assembly file. Setting the assembly file, by the property grid or
 * by dropping an .exe or .dll, leads to ResolveAssemblyReference, which clears the grid, shows the
 * busy hint and starts the resolve task. Its Complete handler binds the result, applies the
 * exclude patterns and then the project's per-assembly deployment types, and enables the Action
 * menu only when rows exist. Each action registered in the constructor gets a menu entry that runs
 * its task; its Executing and Executed events run pre-checks and toggle the busy hint. The Action
 * menu's Enabled flag doubles as the "ready" state that gates every action.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EzDeploy.Core;
using EzDeploy.Core.Controls;
using System.IO;
using EzDeploy.Resources;
using System.Diagnostics;

namespace EzDeploy
{
    public partial class MainForm : Form, IActionHost, IDisplayNotification, ITaskStateUIHint
    {
        /// <summary>
        /// Replaced as a whole by LoadProject, so the Changed subscription and the property grid's
        /// SelectedObject must follow each new instance.
        /// </summary>
        private Project _project;
        /// <summary>
        /// Filled on first use by GetConfig and replaced by the Options dialog's result.
        /// </summary>
        private Config _config;
        private readonly IProjectService _projectService;
        private readonly IAssemblyFilterProcessor _assemblyFilterProcessor;
        private readonly IResolveAssemblyReferenceTask _resolveAssemblyTask;
        private readonly ICommandCheck _duplicateAssemblyNameCheck;
        private readonly IDeployGridItemBinder _deployItemBinder;
        private readonly IDirectoryBrowser _directoryBrowser;
        /// <summary>
        /// Keyed by action.Name; the same name is stored in each menu item's Tag so MenuAction can
        /// find the action again. Dictionary.Add throws on a duplicate name.
        /// </summary>
        private Dictionary<string, IAction> _modules;
        /// <summary>
        /// The open and save paths seed each other when one is still empty, so the first save or
        /// open preselects that file in the other dialog.
        /// </summary>
        private string _lastSavedProjectFile;
        private string _lastOpenedProjectFile;
        /// <summary>
        /// Used as the insert index for action menu items, so registered actions appear at the top
        /// of the Action menu in registration order, above the designer's separator and include
        /// items.
        /// </summary>
        private int _registeredMenuCount;

        private Dictionary<string, IAction> Modules
        {
            get
            {
                if (_modules == null) _modules = new Dictionary<string, IAction>();
                return _modules;
            }
        }

        /// <summary>
        /// InitializeComponent must run first: the binder wraps deployGridItemBindingSource and
        /// Register inserts into menuAction, both created there.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            
            _project = new Project();
            _project.Changed += ProjectChanged;
            _projectService = new ProjectService();
            _assemblyFilterProcessor = new AssemblyFilterProcessor();
            _resolveAssemblyTask = new ResolveAssemblyReferenceTask(new AssemblyReferenceResolver());
            _resolveAssemblyTask.Complete += ResolveAssemblyComplete;
            _directoryBrowser = new DirectoryBrowser();
            _duplicateAssemblyNameCheck = new DuplicateAssemblyNameCheck();
            _deployItemBinder = new DeployGridItemBinder(deployGridItemBindingSource);

            // Registration order sets menu order: Copy at index 0, Zip at 1, Embed at 2.
            Register(new CopyAssemblyAction());
            Register(new ZipAssemblyAction());
            Register(new EmbedAssemblyAction());
        }

        private Config GetConfig()
        {
            if (_config == null)
            {
                _config = ConfigHelpers.Load(Application.StartupPath);
            }
            return _config;
        }

        /// <summary>
        /// Skipped in the designer. Copies the config's exclude patterns into the fresh project on
        /// startup.
        /// </summary>
        private void FormLoad(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                projectProperty.SetLabelColumnWidth(162);
                // The combo column's choices are the enum values themselves, so they match the
                // bound DeploymentType property.
                deploymentTypeCell.DataSource = Enum.GetValues(typeof(DeploymentType));
                projectProperty.SelectedObject = _project;

                var config = GetConfig();
                foreach (var item in config.Excluded)
                {
                    _project.Excluded.Add(item);
                }
            }
        }

        public void Register(IAction action)
        {
            Modules.Add(action.Name, action);
            action.Executing += ModuleTaskExecuting;
            action.Executed += ModuleTaskExecuted;
            var menu = new ToolStripMenuItem(action.Menu.Text, null, MenuAction)
            {
                ShortcutKeys = action.Menu.Shortcut,
                Tag = action.Name,
            };
            menuAction.DropDownItems.Insert(_registeredMenuCount++, menu);
        }

        /// <summary>
        /// Cancels outright while the menu is disabled, that is, while busy or with no items. The
        /// case labels must match each action's Name exactly; Copy and Zip check for duplicate
        /// names, and Embed checks the deploy directory and key file.
        /// </summary>
        private void ModuleTaskExecuting(object sender, TaskExecutingEventArgs args)
        {
            if (!CanDoAction())
            {
                args.Cancel = true;
                return;
            }

            var module = (IAction)sender;
            switch (module.Name)
            {
                case "Copy Assembly":
                    if (!CheckForNoDuplicateAssemblyName(deployGridItemBindingSource.GetDeployGridItems()))
                        args.Cancel = true;
                    break;
                case "Embed Assembly":
                    PreEmbedAssembly(args);
                    break;
                case "Zip Assembly":
                    if (!CheckForNoDuplicateAssemblyName(deployGridItemBindingSource.GetDeployGridItems()))
                        args.Cancel = true;
                    break;
            }

            // The busy hint is shown only for a run that goes ahead; ModuleTaskExecuted clears it
            // again.
            if (!args.Cancel)
                DisplayTaskRunningUIHint();
        }

        /// <summary>
        /// A canceled run reports only when a message was set, for example the missing deploy
        /// directory from PreEmbedAssembly; any other result is shown as info on Success and as an
        /// error otherwise.
        /// </summary>
        private void ModuleTaskExecuted(object sender, Result args)
        {
            DisplayTaskCompleteUIHint();

            switch (args.ResultType)
            {
                case ResultType.Canceled:
                    if (!string.IsNullOrEmpty(args.Message))
                        Display(args.Message, NotificationMessageType.Info);
                    break;
                default:
                    Display(args.Message, args.ResultType == ResultType.Success
                         ? NotificationMessageType.Info : NotificationMessageType.Error);
                    break;
            }
        }

        private void MenuAction(object sender, EventArgs eventArgs)
        {
            // The Tag was set to action.Name in Register.
            var moduleName = (string)((ToolStripItem)sender).Tag;
            var module = _modules[moduleName];
            module.Task.Run(_project, deployGridItemBindingSource.GetDeployGridItems());
        }

        /// <summary>
        /// Always clears the busy hint first, then on success binds the resolved list, which is
        /// cast on the premise that Value is a List&lt;DeployGridItem&gt;.
        /// </summary>
        private void ResolveAssemblyComplete(object sender, Result args)
        {
            DisplayTaskCompleteUIHint();

            if (args.ResultType == ResultType.Success)
            {
                _deployItemBinder.SetValue((List<DeployGridItem>)args.Value);
                // Order matters: the pattern filter sets Include or Exclude first, then the
                // project's saved types override it for assemblies the project already lists.
                IncludeOnlyValidItemWithPattern(this, EventArgs.Empty);
                ApplyProjectDeploymentType();
            }
            else
            {
                Display(args.Message, NotificationMessageType.Error);
            }

            menuAction.Enabled = deployGridItemBindingSource.Count > 0;
        }

        /// <summary>
        /// Pattern or hide changes only rebind the current items; an assembly file change resolves
        /// everything again.
        /// </summary>
        private void ProjectChanged(object sender, ProjectProperty property)
        {
            switch (property)
            {
                case ProjectProperty.Excluded:
                case ProjectProperty.HideExcludedAssembly:
                    IncludeOnlyValidItemWithPattern(sender, EventArgs.Empty);
                    break;
                case ProjectProperty.AssemblyFile:
                    ResolveAssemblyReference();
                    break;
            }
        }

        /// <summary>
        /// Clearing first leaves the grid empty while the task runs; ResolveAssemblyComplete
        /// refills it.
        /// </summary>
        private void ResolveAssemblyReference()
        {
            deployGridItemBindingSource.Clear();
            DisplayTaskRunningUIHint();
            _resolveAssemblyTask.Resolve(_project);
        }

        /// <summary>
        /// Items whose full name is in the project's Assemblies map take the saved type. For
        /// example, an item filtered to Exclude but saved as Include ends as Include; items not in
        /// the map keep the filter's result.
        /// </summary>
        private void ApplyProjectDeploymentType()
        {
            DeploymentType deploymentType;
            foreach (var item in _deployItemBinder.GetValue())
            {
                if (_project.Assemblies.TryGetValue(item.AssemblyName.FullName, out deploymentType))
                {
                    if (item.DeploymentType != deploymentType)
                        item.DeploymentType = deploymentType;
                }
            }
        }

        /// <summary>
        /// Disabling menuAction also makes CanDoAction false, so no action can start while a task
        /// runs.
        /// </summary>
        public void DisplayTaskRunningUIHint()
        {
            projectProperty.Enabled = dgAssemblies.Enabled = menuAction.Enabled = false;
            picProperty.Visible = lbAssemblyFullName.Visible = false;
            picLoading.Visible = txtLoading.Visible = true;
            lbAssemblyFullName.Text = string.Empty;
        }

        /// <summary>
        /// Re-enables the Action menu only when the grid has rows.
        /// </summary>
        public void DisplayTaskCompleteUIHint()
        {
            projectProperty.Enabled = dgAssemblies.Enabled = true;
            lbAssemblyFullName.Visible = true;
            menuAction.Enabled = deployGridItemBindingSource.Count > 0;
            picLoading.Visible = txtLoading.Visible = false;
        }

        /// <summary>
        /// Rebinds every item with no filter and sets Include on each one whose status is not
        /// Unknown; Unknown items keep their current type. Refresh redraws because items were
        /// changed in place.
        /// </summary>
        private void IncludeAll(object sender, EventArgs e)
        {
            deployGridItemBindingSource.Clear();
            _deployItemBinder.Reset();
            _deployItemBinder.Bind();
            foreach (DeployGridItem item in deployGridItemBindingSource.List)
            {
                if (item.ItemStatus != VersionStatus.Unknown)
                    item.DeploymentType = DeploymentType.Include;
            }
            dgAssemblies.Refresh();
        }

        /// <summary>
        /// Rebinds every item, excluding Unknown ones and including the rest; exclude patterns and
        /// HideExcludedAssembly are not applied here.
        /// </summary>
        private void IncludeOnlyValidItem(object sender, EventArgs e)
        {
            deployGridItemBindingSource.Clear();
            _deployItemBinder.Reset();
            _deployItemBinder.Bind();
            foreach (DeployGridItem item in deployGridItemBindingSource.List)
                item.DeploymentType = (item.ItemStatus == VersionStatus.Unknown) 
                    ? DeploymentType.Exclude : DeploymentType.Include;
        }

        /// <summary>
        /// The predicate's return value decides whether an item is shown. A valid item runs through
        /// the exclude patterns and is hidden only when it ends up Excluded and
        /// HideExcludedAssembly is set. An Unknown item is always forced to Exclude and always
        /// shown, even with hiding on.
        /// </summary>
        private void IncludeOnlyValidItemWithPattern(object sender, EventArgs e)
        {
            deployGridItemBindingSource.Clear();
            _deployItemBinder.Reset();
            _deployItemBinder.Bind(item =>
            {
                if (item.ItemStatus != VersionStatus.Unknown)
                {
                    _assemblyFilterProcessor.Filter(_project.Excluded, item);
                    return item.DeploymentType == DeploymentType.Exclude ? 
                        !_project.HideExcludedAssembly : true;
                }
                if (item.DeploymentType != DeploymentType.Exclude)
                    item.DeploymentType = DeploymentType.Exclude;

                return true;
            });
        }

        /// <summary>
        /// Saves the project together with the grid items as currently set.
        /// </summary>
        private void SaveProject(object sender, EventArgs e)
        {           
            if (!string.IsNullOrEmpty(_lastSavedProjectFile))
            {
                saveProjectFileDialog.InitialDirectory = Path.GetDirectoryName(_lastSavedProjectFile);
                saveProjectFileDialog.FileName = _lastSavedProjectFile;
            }

            if (saveProjectFileDialog.ShowDialog() == DialogResult.OK)
            {
                _lastSavedProjectFile = saveProjectFileDialog.FileName;
                if (string.IsNullOrEmpty(_lastOpenedProjectFile)) _lastOpenedProjectFile = _lastSavedProjectFile;

                _projectService.Save(_project, deployGridItemBindingSource.GetDeployGridItems(), saveProjectFileDialog.FileName);
                Display(string.Format(MessageResource.ProjectSavedToFmt, _lastSavedProjectFile), NotificationMessageType.Info);

            }
        }

        private void OpenProjectFile(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_lastOpenedProjectFile))
            {
                openProjectFileDialog.InitialDirectory = Path.GetDirectoryName(_lastOpenedProjectFile);
                openProjectFileDialog.FileName = _lastOpenedProjectFile;
            }

            if (openProjectFileDialog.ShowDialog() == DialogResult.OK)
            {
                _lastOpenedProjectFile = openProjectFileDialog.FileName;
                if (string.IsNullOrEmpty(_lastSavedProjectFile)) _lastSavedProjectFile = _lastOpenedProjectFile;

                LoadProject();
            }
        }

        /// <summary>
        /// Unhooking the old instance stops it from driving the form. Changed is attached only
        /// after Load returns, so the resolve is started here explicitly rather than by a change
        /// event.
        /// </summary>
        private void LoadProject()
        {
            _project.Changed -= ProjectChanged;
            _project = _projectService.Load(_lastOpenedProjectFile);
            _project.Changed += ProjectChanged;
            projectProperty.SelectedObject = _project;
            ResolveAssemblyReference();
        }

        /// <summary>
        /// A missing deploy directory cancels with a message. If the assembly has a public key but
        /// no existing key file, the warning dialog asks: Cancel stops the run, OK stores the
        /// chosen key file, and any other result goes on without one.
        /// </summary>
        private void PreEmbedAssembly(TaskExecutingEventArgs args)
        {
            if (Directory.Exists(_project.DeployedDirectory))
            {
                if (_project.AssemblyHasPublicKey)
                {
                    if (string.IsNullOrEmpty(_project.StrongnameKeyFile) || !File.Exists(_project.StrongnameKeyFile))
                    {
                        using (var frm = new StrongNameKeyWarningForm(_project))
                        {
                            var status = frm.ShowDialog();
                            if (status == DialogResult.Cancel)
                                args.Cancel = true;
                            if (status == DialogResult.OK)
                                _project.StrongnameKeyFile = frm.StrongNameKeyFile;
                        }
                    }
                }
            }
            else
            {
                args.Message = MessageResource.DeploymentDirectoryNotFound;
                args.Cancel = true;
            }
        }

        private bool CanDoAction()
        {
            return menuAction.Enabled;
        }

        /// <summary>
        /// Reset clears results from an earlier check. On errors, OK applies Fix and goes on,
        /// Cancel stops the action, and any other dialog result goes on without fixing.
        /// </summary>
        private bool CheckForNoDuplicateAssemblyName(IEnumerable<DeployGridItem> items)
        {
            _duplicateAssemblyNameCheck.Reset();
            _duplicateAssemblyNameCheck.Check(items, _project);
            if (_duplicateAssemblyNameCheck.ErrorFound)
            {
                var status = _duplicateAssemblyNameCheck.ResultForm.ShowDialog();
                if (status == DialogResult.OK)
                    _duplicateAssemblyNameCheck.Fix(_project);

                if (status == DialogResult.Cancel)
                    return false;
            }
            return true;
        }

        #region Forms Action Events

        /// <summary>
        /// Relies on GridMenuOpening, which cancels the menu when no row is selected.
        /// </summary>
        private void BrowseAssemblyDirectory(object sender, EventArgs e)
        {
            var gridItem = dgAssemblies.SelectedRows[0].DataBoundItem as DeployGridItem;
            if (gridItem != null) _directoryBrowser.Browse(gridItem.ItemFullPath);
        }

        private void BrowseAssemblySourceDirectory(object sender, EventArgs e)
        {
            _directoryBrowser.Browse(_project.AssemblyFile);
        }

        private void BrowseDeploymentDirectory(object sender, EventArgs e)
        {
            // Only when items are resolved and no task is running.
            if (menuAction.Enabled)
                _directoryBrowser.Browse(_project.DeployedDirectory);
        }

        private void CopyAssemblyFullName(object sender, EventArgs e)
        {
            var gridItem = dgAssemblies.SelectedRows[0].DataBoundItem as DeployGridItem;
            if (gridItem != null) Clipboard.SetText(gridItem.AssemblyName.FullName);
        }

        private void ShowLegendForm(object sender, EventArgs e)
        {
            using (var frm = new LegendForm())
            {
                frm.ShowDialog();
            }
        }

        private void ShowDetailForm(object sender, EventArgs e)
        {
            if (dgAssemblies.SelectedRows.Count > 0)
            {
                var gridItem = dgAssemblies.SelectedRows[0].DataBoundItem as DeployGridItem;
                using (var frm = new DetailForm(gridItem))
                {
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Forwards to the overload above, which checks for a selected row.
        /// </summary>
        private void ShowDetailForm(object sender, DataGridViewCellEventArgs e)
        {
            // Only a double-click on the name opens the details.
            if (e.ColumnIndex == ItemPath.Index) ShowDetailForm(sender, EventArgs.Empty);
        }

        /// <summary>
        /// The new config replaces the cached one. Its patterns are copied into the project only
        /// when the project has none, so existing project patterns are neither merged nor replaced.
        /// </summary>
        private void ShowOptionForm(object sender, EventArgs e)
        {
            using (var frm = new OptionsForm())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    _config = frm.Config;
                    if (_project.Excluded.Count == 0 && _config.Excluded.Count > 0)
                    {
                        foreach (var item in _config.Excluded)
                        {
                            _project.Excluded.Add(item);
                        }
                    }
                }
            }
        }

        private void ShowAboutForm(object sender, EventArgs e)
        {
            using (var frm = new AboutForm())
            {
                frm.ShowDialog();
            }
        }

        private void BrowseDocumentation(object sender, EventArgs e)
        {
            _directoryBrowser.Browse("http://project-docs.example/documentation");
        }

        private void CloseForm(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Shows the selected assembly's full name and its icon; with no selection only the icon is
        /// hidden and the last name stays in the label.
        /// </summary>
        private void DataGridViewSelectionChanged(object sender, EventArgs e)
        {
            if (dgAssemblies.SelectedRows.Count > 0)
            {
                var gridItem = dgAssemblies.SelectedRows[0].DataBoundItem as DeployGridItem;
                if (gridItem != null)
                {
                    lbAssemblyFullName.Text = gridItem.AssemblyName.FullName;
                    if (!picProperty.Visible) picProperty.Visible = true;
                }
            }
            else
            {
                if (picProperty.Visible) picProperty.Visible = false;
            }
        }

        private void GridMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Canceling on an empty grid or no selection keeps SelectedRows[0] valid in the menu's
            // handlers.
            e.Cancel = (dgAssemblies.RowCount == 0) || (dgAssemblies.SelectedRows.Count == 0);
            if (!e.Cancel)
            {
                var gridItem = dgAssemblies.SelectedRows[0].DataBoundItem as DeployGridItem;
                // Browsing the directory is offered only for items whose status is not Unknown.
                var exists = gridItem != null && gridItem.ItemStatus != VersionStatus.Unknown;

                tsmBrowseAssemblyDirectory.Enabled = exists;
            }
        }

        /// <summary>
        /// Shared by the grid and the property grid. Only the first dropped file counts, and its
        /// extension is lowercased so ".DLL" matches ".dll".
        /// </summary>
        private void OnDragEnter(object sender, DragEventArgs e)
        {
            var items = e.Data.GetData(DataFormats.FileDrop) as string[];
            if ((items != null) && (items.Length > 0))
            {
                var ext = Path.GetExtension(items[0]).ToLowerInvariant();
                switch (ext)
                {
                    case ".exe":
                    case ".dll":
                    case ".ezd":
                        e.Effect = DragDropEffects.Link;
                        return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Acts only when OnDragEnter accepted the drop. An assembly sets AssemblyFile, which
        /// raises Changed and starts a resolve; a project file is loaded and becomes the last
        /// opened path, but the saved path is left as it was.
        /// </summary>
        private void OnDragDrop(object sender, DragEventArgs e)
        {
            if (e.Effect == DragDropEffects.Link)
            {
                var items = e.Data.GetData(DataFormats.FileDrop) as string[];
                if ((items != null) && (items.Length > 0))
                {
                    var ext = Path.GetExtension(items[0]).ToLowerInvariant();
                    switch (ext)
                    {
                        case ".exe":
                        case ".dll":
                            _project.AssemblyFile = items[0];
                            break;
                        case ".ezd":
                            _lastOpenedProjectFile = items[0];
                            LoadProject();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows a balloon for 8000 ms, with the error title and icon for errors and the
        /// information title with no icon otherwise.
        /// </summary>
        public void Display(string msg, NotificationMessageType msgType)
        {
            notifyIcon.ShowBalloonTip(
                    8000,
                    msgType == NotificationMessageType.Error ? MessageResource.ErrorText : MessageResource.InformationText,
                    msg,
                    msgType == NotificationMessageType.Error ? ToolTipIcon.Error : ToolTipIcon.None);
        }
    }
}
