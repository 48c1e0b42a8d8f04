/*
 * Static helpers that show modal Windows Forms dialogs over a given owner and return the outcome.
 * Message box text and title come from a localized item looked up by id. The folder and file
 * pickers return null unless the user confirms with OK.
 */
using System.Windows.Forms;

namespace Ghostscript.Studio
{
    public class Dialogs
    {
        public static DialogResult ShowMessageBox(IWin32Window owner, string id, MessageBoxButtons buttons, MessageBoxIcon icon, params object[] args)
        {
            LanguageMessageBoxItem item = LocalizationManager.GetMessageBoxItem(id);

            // A placeholder in the message whose index is beyond args makes string.Format throw a
            // FormatException.
            return MessageBox.Show(owner,
                string.Format(item.Message, args), item.Title, buttons, icon);
        }

        public static string ShowFolderBrowserDialog(IWin32Window owner, string selectedPath)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.ShowNewFolderButton = true;
            dlg.SelectedPath = selectedPath;

            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                return dlg.SelectedPath;
            }

            return null;
        }

        public static string[] ShowOpenFileDialog(IWin32Window owner, string title, string filter, bool multiSelect)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = title;
            dlg.Filter = filter;
            dlg.Multiselect = multiSelect;

            if (dlg.ShowDialog(owner) == DialogResult.OK)
            {
                // Single selection is wrapped in a one-element array, so callers read both modes
                // the same way.
                return multiSelect ? dlg.FileNames : new string[] { dlg.FileName };
            }

            return null;
        }
    }
}
