using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EzDeploy.Core.Controls
{
    public static class BindingSourceExtentions
    {
        /// <summary>
        /// The rows the grid shows, as the same DeployGridItem objects, so a change to one reaches
        /// the grid.
        /// </summary>
        public static List<DeployGridItem> GetDeployGridItems(this BindingSource bindingSource)
        {
            return bindingSource.List.OfType<DeployGridItem>().ToList();
        }
    }
}
