/*
 * Two hooks a view implements to show that a task has started and that it has finished.
 */
namespace EzDeploy.Core
{
    public interface ITaskStateUIHint
    {
        void DisplayTaskRunningUIHint();

        void DisplayTaskCompleteUIHint();
    }
}
