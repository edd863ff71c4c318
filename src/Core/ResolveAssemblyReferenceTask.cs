/*
 * Resolves a project's assembly references on a background task and reports the outcome through
 * the Complete event. Resolve hands ResolveItems to BackgroundTask.Run and passes OnComplete as
 * the callback. ResolveItems returns a Result: either an Error naming the missing main assembly
 * file, or Success carrying a List<DeployGridItem>, one item per resolved composite.
 */
using System;
using System.IO;
using System.Linq;
using EzDeploy.Resources;

namespace EzDeploy.Core
{
    public class ResolveAssemblyReferenceTask : IResolveAssemblyReferenceTask
    {
        private readonly AssemblyReferenceResolver _resolver;

        #region IResolveAssemblyReferenceTask Members

        public event EventHandler<Result> Complete;

        /// <summary>
        /// Resolves off the UI thread. The worker is made on the calling thread, so Complete is
        /// raised back on it.
        /// </summary>
        public void Resolve(Project project)
        {
            BackgroundTask.Run(() => ResolveItems(project), OnComplete);
        }

        #endregion

        public ResolveAssemblyReferenceTask(AssemblyReferenceResolver resolver)
        {
            _resolver = resolver;
        }

        private Result ResolveItems(Project project)
        {
            // The file check comes first, so a missing main assembly gives an Error result with no
            // Value, and the resolver is never called.
            if (!File.Exists(project.AssemblyFile))
                return new Result(ResultType.Error, string.Format(MessageResource.MainAssemblyNotFoundFmt, Path.GetFileName(project.AssemblyFile)));

            var items = _resolver.Resolve(project)
                .Select(composite => new DeployGridItem(new AssemblyInfo(composite)))
                .ToList();
            return new Result(ResultType.Success, items, null);
        }

        private void OnComplete(Result result)
        {
            // If nothing is subscribed, the result is dropped.
            if (Complete != null)
                Complete(this, result);
        }
    }
}
