/*
 * Saves a project with its grid items' deployment choices to a JSON file and loads one back,
 * giving a new empty project when the file is missing.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace EzDeploy.Core
{
    public class ProjectService : IProjectService
    {
        public void Save(Project project, IEnumerable<DeployGridItem> deploymentItems, string fileName)
        {
            project.Assemblies.Clear();
            // Dictionary.Add throws on a repeated key, so two items with the same full assembly
            // name stop the save before anything is written.
            foreach (var item in deploymentItems)            
                project.Assemblies.Add(item.AssemblyName.FullName, item.DeploymentType);
            
            var text = JsonConvert.SerializeObject(project);
            File.WriteAllText(fileName, text);
        }

        public Project Load(string fileName)
        {
            if (File.Exists(fileName))
            {
                var text = File.ReadAllText(fileName);
                return JsonConvert.DeserializeObject<Project>(text);
            }
            return new Project();
        }
    }
}
