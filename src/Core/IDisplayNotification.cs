/*
 * Shows a message to the user, with a NotificationMessageType choosing its kind.
 */
namespace EzDeploy.Core
{
    public interface IDisplayNotification
    {
        void Display(string msg, NotificationMessageType msgType);
    }
}
