using System;

namespace EzDeploy.Core
{
    public interface IResolveAssemblyReferenceTask
    {
        /// <summary>
        /// Raised on the UI thread; a Success result carries the List&lt;DeployGridItem&gt; as its
        /// Value.
        /// </summary>
        event EventHandler<Result> Complete;

        void Resolve(Project project);
    }
}
