using System.ComponentModel;

namespace EzDeploy.Core
{
    /// <summary>
    /// Lets a handler cancel a task before it runs, with a message for the user.
    /// </summary>
    public class TaskExecutingEventArgs : CancelEventArgs
    {
        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
    }
}
