/*
 * Applies exclude patterns to one grid item and may switch it to Exclude.
 */
using System.Collections.Generic;

namespace EzDeploy.Core
{
    public interface IAssemblyFilterProcessor
    {
        void Filter(IEnumerable<ExludedItem> patterns, DeployGridItem item);
    }
}
