/*
 * Declares the callback that receives Ghostscript message event arguments.
 */
namespace Ghostscript.NET
{
    public delegate void GhostscriptMessageEventHandler(GhostscriptMessageEventArgs e);
}
