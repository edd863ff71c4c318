/*
 * In DeployAction, Run returns at once and the Result arrives later through Executed.
 */
using System.Collections.Generic;

namespace EzDeploy.Core
{
    public interface IActionTask
    {
        void Run(Project project, IEnumerable<DeployGridItem> items);
    }
}
