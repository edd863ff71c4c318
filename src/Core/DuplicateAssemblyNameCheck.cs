using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    /// <summary>
    /// Included items that share an assembly name would land on one file name in a folder or an
    /// archive, so each such group is an error.
    /// </summary>
    public class DuplicateAssemblyNameCheck : ICommandCheck
    {
        private Dictionary<string, List<DeployGridItem>> _duplicates = new Dictionary<string, List<DeployGridItem>>();
        private Form _resultForm;

        #region ICommandCheck Members

        public bool ErrorFound
        {
            get { return _duplicates.Count > 0; }
        }

        public Form ResultForm
        {
            get
            {
                if (_resultForm == null)
                    _resultForm = new DuplicateAssemblyNameForm(_duplicates);
                return _resultForm;
            }
        }

        public void Reset()
        {
            _duplicates = new Dictionary<string, List<DeployGridItem>>();
            if (_resultForm != null)
            {
                _resultForm.Dispose();
                _resultForm = null;
            }
        }

        public void Check(IEnumerable<DeployGridItem> items, Project project)
        {
            _duplicates = items
                .Where(item => item.DeploymentType == DeploymentType.Include)
                .GroupBy(item => item.AssemblyName.Name, StringComparer.OrdinalIgnoreCase)
                .Where(group => group.Count() > 1)
                .ToDictionary(group => group.Key, group => group.ToList());
        }

        /// <summary>
        /// Excludes every item of every duplicate group.
        /// </summary>
        public void Fix(Project project)
        {
            foreach (var item in _duplicates.Values.SelectMany(group => group))
                item.DeploymentType = DeploymentType.Exclude;
        }

        #endregion
    }
}
