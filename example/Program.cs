using System;
using System.Windows.Forms;
using Ghostscript.NET;
using Ghostscript.Studio;

namespace Ghostscript.Example
{
    /// <summary>
    /// Classifies the return codes given on the command line, shows the localized message box for
    /// each error among them, then the open-file and folder dialogs.
    /// </summary>
    class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                GhostscriptResult result = GhostscriptFunction.GetResult(int.Parse(arg));

                Console.WriteLine("{0}: IsSuccess={1} IsError={2} ShouldQuit={3} ErrorMessage={4}",
                    result.ReturnCode, result.IsSuccess, result.IsError, result.ShouldQuit, result.ErrorMessage);

                if (result.IsError)
                {
                    Dialogs.ShowMessageBox(null, "GhostscriptError", MessageBoxButtons.OK, MessageBoxIcon.Error, result.ErrorMessage);
                }
            }

            string[] files = Dialogs.ShowOpenFileDialog(null, "Open", "PostScript and PDF|*.ps;*.pdf|All files|*.*", true);
            Console.WriteLine("Files: {0}", files == null ? "cancelled" : string.Join(", ", files));

            string folder = Dialogs.ShowFolderBrowserDialog(null, Environment.CurrentDirectory);
            Console.WriteLine("Folder: {0}", folder ?? "cancelled");
        }
    }
}
