using System.Collections.ObjectModel;
using System.ComponentModel;

namespace EzDeploy.Core
{
    /// <summary>
    /// The program's settings, read from and written to its folder by ConfigHelpers.
    /// </summary>
    public class Config
    {
        private ObservableCollection<ExludedItem> _excluded;

        [Category("Settings")]
        [DisplayName("Excluded Pattern")]
        [Description("Assemblies whose name matches one of these patterns start excluded in a new project.")]
        public ObservableCollection<ExludedItem> Excluded
        {
            get
            {
                if (_excluded == null)
                    _excluded = new ObservableCollection<ExludedItem>();
                return _excluded;
            }
        }
    }
}
