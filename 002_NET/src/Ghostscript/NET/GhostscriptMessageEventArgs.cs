/*
 * Carries one message string to event handlers. The constructor sets it once, and it is read-only
 * after that.
 */
using System;

namespace Ghostscript.NET
{
    public class GhostscriptMessageEventArgs : EventArgs
    {
        private string _message;

        public GhostscriptMessageEventArgs(string message)
        {
            _message = message;
        }

        public string Message
        {
            get { return _message; }
        }
    }
}
