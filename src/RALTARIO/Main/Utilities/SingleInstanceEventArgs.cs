using System;

namespace Torritix.App.Core.Utilities
{
    /// <summary>
    /// Data of the event raised when another instance of the application starts.
    /// </summary>
    public class SingleInstanceEventArgs : EventArgs
    {
    }
}
