/*
 * Receives actions through Register, and the host makes a menu item from each action's ActionMenu.
 */
namespace EzDeploy.Core
{
    public interface IActionHost
    {
        void Register(IAction action);
    }
}
