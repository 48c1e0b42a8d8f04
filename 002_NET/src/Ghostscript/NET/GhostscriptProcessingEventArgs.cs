/*
 * Immutable event data that pairs a page position with a page total, both fixed when the object is
 * constructed.
 */
using System;

namespace Ghostscript.NET
{
    public class GhostscriptProcessingEventArgs : EventArgs
    {
        private int _pageIndex;
        private int _totalPages;
        
        /// <summary>
        /// Both values are stored exactly as passed, with no range check, and cannot change
        /// afterwards.
        /// </summary>
        public GhostscriptProcessingEventArgs(int pageIndex, int totalPages)
        {
            _pageIndex = pageIndex;
            _totalPages = totalPages;
        }
        
        public int PageIndex
        {
            get { return _pageIndex; }
        }

        public int TotalPages
        {
            get { return _totalPages; }
        }
    }
}
