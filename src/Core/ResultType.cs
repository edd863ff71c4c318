/*
 * The outcome kinds a Result carries: success, error or canceled.
 */
namespace EzDeploy.Core
{
    public enum ResultType
    {
        Success,
        Error,
        Canceled
    }
}
