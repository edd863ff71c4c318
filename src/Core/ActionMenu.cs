using System.Windows.Forms;

namespace EzDeploy.Core
{
    /// <summary>
    /// The text and shortcut of the menu item an action host makes for an action.
    /// </summary>
    public class ActionMenu
    {
        private readonly string _text;
        private readonly Keys _shortcut;

        public string Text
        {
            get { return _text; }
        }

        public Keys Shortcut
        {
            get { return _shortcut; }
        }

        public ActionMenu(string text, Keys shortcut)
        {
            _text = text;
            _shortcut = shortcut;
        }
    }
}
