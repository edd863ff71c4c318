using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using EzDeploy.Core;
using EzDeploy.Core.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EzDeploy.Tests
{
    internal static class Wait
    {
        /// <summary>
        /// Pumps the UI thread's messages until the condition holds, for a minute at most.
        /// </summary>
        public static void Until(Func<bool> done)
        {
            var until = DateTime.UtcNow.AddMinutes(1);
            while (!done())
            {
                if (DateTime.UtcNow > until)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static Result ForResolve(Project project)
        {
            Result result = null;
            var task = new ResolveAssemblyReferenceTask(new AssemblyReferenceResolver());
            task.Complete += (sender, args) => result = args;
            task.Resolve(project);
            Until(() => result != null);
            return result;
        }
    }

    /// <summary>
    /// Drives the program's main window as a user would, reaching its controls by their names.
    /// </summary>
    internal sealed class MainFormDriver : IDisposable
    {
        public readonly MainForm Form = new MainForm();

        public MainFormDriver()
        {
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public Project Project
        {
            get { return Get<Project>("_project"); }
        }

        public List<DeployGridItem> Rows
        {
            get { return Get<BindingSource>("deployGridItemBindingSource").GetDeployGridItems(); }
        }

        public DeployGridItem Row(string name)
        {
            return Rows.Find(item => item.AssemblyName.Name == name);
        }

        public bool ActionMenuEnabled
        {
            get { return Get<ToolStripMenuItem>("menuAction").Enabled; }
        }

        /// <summary>
        /// Clicks a menu item and waits for the task it starts, if any, to end.
        /// </summary>
        public void Click(ToolStripItem item)
        {
            item.PerformClick();
            WaitIdle();
        }

        public void Click(string menuItemName)
        {
            Click(Get<ToolStripMenuItem>(menuItemName));
        }

        /// <summary>
        /// Clicks the Action menu item of a registered action and returns what it ended with.
        /// </summary>
        public Result ClickAction(string name)
        {
            Result result = null;
            Get<Dictionary<string, IAction>>("_modules")[name].Executed += (sender, args) => result = args;
            foreach (ToolStripItem item in Get<ToolStripMenuItem>("menuAction").DropDownItems)
            {
                if (item.Text == name)
                    Click(item);
            }
            Wait.Until(() => result != null);
            return result;
        }

        /// <summary>
        /// Drops a file on the window, as the grid's drag and drop hands it on, and waits for
        /// what it starts.
        /// </summary>
        public void Drop(string file)
        {
            var args = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { file }), 0, 0, 0, DragDropEffects.Link, DragDropEffects.None);
            var grid = Get<DataGridView>("dgAssemblies");
            foreach (var handler in new[] { "OnDragEnter", "OnDragDrop" })
            {
                typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(DragEventArgs) }, null)
                    .Invoke(Form, new object[] { grid, args });
            }
            WaitIdle();
        }

        public void Open(string assemblyFile)
        {
            Project.AssemblyFile = assemblyFile;
            WaitIdle();
        }

        public void WaitIdle()
        {
            Wait.Until(() => !Get<Label>("txtLoading").Visible);
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
