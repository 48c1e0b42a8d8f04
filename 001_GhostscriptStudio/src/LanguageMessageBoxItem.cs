namespace Ghostscript.Studio
{
    public class LanguageMessageBoxItem
    {
        private string _title;
        private string _message;

        public LanguageMessageBoxItem(string title, string message)
        {
            _title = title;
            _message = message;
        }

        public string Title
        {
            get { return _title; }
        }

        /// <summary>
        /// A composite-format template whose placeholders the caller's args fill.
        /// </summary>
        public string Message
        {
            get { return _message; }
        }
    }
}
