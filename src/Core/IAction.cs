using System;

namespace EzDeploy.Core
{
    /// <summary>
    /// A deployment action an IActionHost shows in its menu. Executing and Executed are raised
    /// with the action as sender.
    /// </summary>
    public interface IAction
    {
        string Name { get; }

        ActionMenu Menu { get; }

        IActionTask Task { get; }

        event EventHandler<TaskExecutingEventArgs> Executing;

        event EventHandler<Result> Executed;
    }
}
