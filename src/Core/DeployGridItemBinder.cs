/*
 * Keeps a full list of grid items plus a working list that a BindingSource shows, so the grid can
 * be filtered and restored. SetValue stores the list and a copy; each filtered Bind rebuilds the
 * working list from the full list, so filters never stack. Reset edits items in place and may swap
 * the working list without rebinding, so Bind must follow for the grid to see it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EzDeploy.Core
{
    public class DeployGridItemBinder : IDeployGridItemBinder
    {
        private readonly BindingSource _bindingSource;
        private List<DeployGridItem> _original;
        private List<DeployGridItem> _current;

        #region IDeployGridItemBinder Members

        public List<DeployGridItem> GetValue()
        {
            // Callers get an empty list, never null, before any value is set.
            return _current != null ? _current : new List<DeployGridItem>();
        }

        public void SetValue(List<DeployGridItem> value)
        {
            _original = value;
            // ToList copies the list but shares the items, so an edit to an item shows in both
            // lists.
            _current = _original.ToList();
        }

        public void Bind()
        {
            this._bindingSource.DataSource = _current;
        }

        public void Bind(System.Predicate<DeployGridItem> filter)
        {
            if (_original != null)
            {
                _current = _original.FindAll(filter);
                this._bindingSource.DataSource = _current;
            }
            else
            {
                _current = null;
                this._bindingSource.DataSource = _current;
            }
        }

        public void Reset()
        {
            if (_original != null)
            {
                foreach (var item in _original)
                {
                    // Only items with a known status go back to Include; Unknown ones stay
                    // excluded.
                    if (     item.ItemStatus != VersionStatus.Unknown 
                        && item.DeploymentType == DeploymentType.Exclude)
                        item.DeploymentType = DeploymentType.Include;
                }
                if (_current != null && _current.Count != _original.Count)
                    _current = _original.ToList();
            }
            else
                _current = null;
        }

        #endregion

        public DeployGridItemBinder(BindingSource bindingSource)
        {
            _bindingSource = bindingSource;
        }
    }
}
