/*
 * Lists six named startup outcomes, from continuing or breaking startup to first-instance cases.
 */
namespace Torritix.App.Core.Utilities
{
    public enum StartupResult
    {
        ContinueStartup,
        BreakStartup,
        FirstInstanceActivated,
        FirstInstanceMismatch,
        FailedActivateFirstInstance,
        BecameFirstInstance,
    }
}
