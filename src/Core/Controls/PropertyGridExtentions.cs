/*
 * Adds an extension that moves a PropertyGrid's splitter to a given label-column width by
 * reflecting into the grid's non-public view control.
 */
using System.Windows.Forms;
using System.Reflection;

namespace EzDeploy.Core.Controls
{
    public static class PropertyGridExtentions
    {
        public static void SetLabelColumnWidth(this PropertyGrid grid, int width)
        {
            if (grid == null)
                return;
            // Each reflection step returns quietly when the member is absent, so the call does
            // nothing instead of failing where those private names differ.
            var fieldInfo = grid.GetType().GetField("gridView", BindingFlags.NonPublic | BindingFlags.Instance);
            if (fieldInfo == null)
                return;
            var gridView = fieldInfo.GetValue(grid) as Control;
            if (gridView == null)
                return;
            var methodInfo = gridView.GetType().GetMethod("MoveSplitterTo", BindingFlags.NonPublic | BindingFlags.Instance);
            if (methodInfo == null)
                return;
            methodInfo.Invoke(gridView, new object[] { width });
        }
    }
}
