/*
 * Declares the handler signature for events that carry SingleInstanceEventArgs.
 */
namespace Torritix.App.Core.Utilities
{
    public delegate void SingleInstanceEventHandler(object sender, SingleInstanceEventArgs e);
}
