/*
 * Callback signature that receives the page progress data directly, without the usual sender
 * argument.
 */
namespace Ghostscript.NET
{
    public delegate void GhostscriptProcessingEventHandler(GhostscriptProcessingEventArgs e);
}
