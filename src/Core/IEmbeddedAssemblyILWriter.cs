/*
 * Does EmbedAssemblyAction's work: it takes the project and grid items and returns a Result.
 */
using System.Collections.Generic;

namespace EzDeploy.Core
{
    public interface IEmbeddedAssemblyILWriter
    {
        Result Write(Project project, IEnumerable<DeployGridItem> items);
    }
}
