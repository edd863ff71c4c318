using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace EzDeploy.Core
{
    public class AssemblyFilterProcessor : IAssemblyFilterProcessor
    {
        #region IAssemblyFilterProcessor Members

        /// <summary>
        /// Sets the item to Exclude when its assembly name matches a pattern, ignoring case. An
        /// item that matches none is left as it is.
        /// </summary>
        public void Filter(IEnumerable<ExludedItem> patterns, DeployGridItem item)
        {
            foreach (var pattern in patterns)
            {
                if (string.IsNullOrEmpty(pattern.Pattern))
                    continue;

                var expression = "^" + Regex.Escape(pattern.Pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                if (Regex.IsMatch(item.AssemblyName.Name, expression, RegexOptions.IgnoreCase))
                {
                    item.DeploymentType = DeploymentType.Exclude;
                    return;
                }
            }
        }

        #endregion
    }
}
