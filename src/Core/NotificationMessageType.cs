/*
 * Names the two kinds of notification message, information and error.
 */
namespace EzDeploy.Core
{
    public enum NotificationMessageType
    {
        Info,
        Error
    }
}
