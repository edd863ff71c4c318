using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    /// <summary>
    /// What the deployment actions share: the action is its own task, asks its Executing handlers
    /// first and does its work off the UI thread.
    /// </summary>
    public abstract class DeployAction : IAction, IActionTask
    {
        private readonly string _name;
        private readonly ActionMenu _menu;

        protected DeployAction(string name, Keys shortcut)
        {
            _name = name;
            _menu = new ActionMenu(name, shortcut);
        }

        #region IAction Members

        public string Name
        {
            get { return _name; }
        }

        public ActionMenu Menu
        {
            get { return _menu; }
        }

        public IActionTask Task
        {
            get { return this; }
        }

        public event EventHandler<TaskExecutingEventArgs> Executing;

        public event EventHandler<Result> Executed;

        #endregion

        #region IActionTask Members

        /// <summary>
        /// Call on the UI thread: Executing is raised there, and Executed comes back to it.
        /// </summary>
        public void Run(Project project, IEnumerable<DeployGridItem> items)
        {
            var args = new TaskExecutingEventArgs();
            if (Executing != null)
                Executing(this, args);
            if (args.Cancel)
            {
                OnExecuted(new Result(ResultType.Canceled, args.Message));
                return;
            }

            BackgroundTask.Run(() => Execute(project, items), OnExecuted);
        }

        #endregion

        protected abstract Result Execute(Project project, IEnumerable<DeployGridItem> items);

        private void OnExecuted(Result result)
        {
            if (Executed != null)
                Executed(this, result);
        }
    }
}
