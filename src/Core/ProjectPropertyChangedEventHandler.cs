/*
 * Callback that receives the sender and the ProjectProperty whose value changed.
 */
namespace EzDeploy.Core
{
    public delegate void ProjectPropertyChangedEventHandler(object sender, ProjectProperty property);
}
