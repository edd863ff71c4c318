using System.Collections.Generic;

namespace EzDeploy.Core
{
    /// <summary>
    /// A deployment command over the main assembly and the grid's items.
    /// </summary>
    public interface ICommand
    {
        Result Run(IEnumerable<DeployGridItem> items, Project project);
    }
}
