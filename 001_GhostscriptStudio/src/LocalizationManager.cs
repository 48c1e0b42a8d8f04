/*
 * Looks up a message box's title and message by id. The first lookup reads every entry from the
 * current UI language's XML file, and later lookups reuse that result. Entries are cached in a
 * static dictionary that is filled once and never reloaded.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Ghostscript.Studio
{
    public class LocalizationManager
    {
        /// <summary>
        /// This is null until the first GetMessageBoxItem call. After that it holds every
        /// MessageBox entry from one language file for the life of the process.
        /// </summary>
        private static Dictionary<string, LanguageMessageBoxItem> _messageBoxItems;

        public static LanguageMessageBoxItem GetMessageBoxItem(string id)
        {
            if (_messageBoxItems == null)
            {
                _messageBoxItems = LoadMessageBoxItems();
            }

            // If the file has no entry with this id, the indexer throws KeyNotFoundException.
            return _messageBoxItems[id];
        }

        /// <summary>
        /// Reads Languages\{language}.xml in the application's folder, where the build copies it
        /// beside this assembly, for the current UI language, or Languages\en.xml where that
        /// language has no file.
        /// </summary>
        private static Dictionary<string, LanguageMessageBoxItem> LoadMessageBoxItems()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
            // For a German UI culture this is Languages\de.xml. If that file does not exist,
            // en.xml is loaded instead.
            string path = Path.Combine(folder, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + ".xml");

            if (!File.Exists(path))
            {
                path = Path.Combine(folder, "en.xml");
            }

            XmlDocument document = new XmlDocument();
            document.Load(path);

            var items = new Dictionary<string, LanguageMessageBoxItem>();

            // Only MessageBox elements that are direct children of the root element are read.
            foreach (XmlElement element in document.DocumentElement.SelectNodes("MessageBox"))
            {
                // Because this assigns through the indexer, a duplicate Id keeps the last
                // element's title and message.
                items[element.GetAttribute("Id")] = new LanguageMessageBoxItem(element.GetAttribute("Title"), element.GetAttribute("Message"));
            }

            return items;
        }
    }
}
