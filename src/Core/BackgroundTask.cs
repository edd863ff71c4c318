using System;
using System.ComponentModel;

namespace EzDeploy.Core
{
    /// <summary>
    /// Runs a task's work off the calling thread and hands its Result back on the calling thread;
    /// an exception from the work becomes an Error result with its message.
    /// </summary>
    public static class BackgroundTask
    {
        public static void Run(Func<Result> work, Action<Result> complete)
        {
            var worker = new BackgroundWorker();
            worker.DoWork += (sender, e) => e.Result = work();
            worker.RunWorkerCompleted += (sender, e) =>
            {
                worker.Dispose();
                complete(e.Error != null ? new Result(ResultType.Error, e.Error.Message) : (Result)e.Result);
            };
            worker.RunWorkerAsync();
        }
    }
}
