/*
 * Saves a project with its deployment items to a file and loads a Project back from one.
 */
using System.Collections.Generic;

namespace EzDeploy.Core
{
    public interface IProjectService
    {
        void Save(Project project, IEnumerable<DeployGridItem> deploymentItems, string fileName);

        Project Load(string fileName);
    }
}
