/*
 * Runs UI tests of Dialogs. Before each blocking Dialogs call, a test arms a timer that takes the
 * newest open form and presses a button or types a file name, so the call returns. The constructor
 * creates a temporary folder with two empty .ps files, and Dispose deletes it again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ghostscript.Studio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ghostscript.Tests
{
    public class DialogsTests : IDisposable
    {
        private string _folder;

        public DialogsTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "a.ps"), "");
            File.WriteAllText(Path.Combine(_folder, "b.ps"), "");
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Once the dialog that the call opens is shown, hands it to press, as a user would act on it.
        /// </summary>
        private static void WhenShown(Action<Form> press)
        {
            // A WinForms timer ticks only while a message loop is running, here the modal dialog's
            // loop. So WhenShown must be armed before the blocking Dialogs call.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                // The timer polls every 200 ms until a form is open. It stops before calling
                // press, so press runs only once per WhenShown.
                if (Application.OpenForms.Count > 0)
                {
                    timer.Stop();
                    press(Application.OpenForms[Application.OpenForms.Count - 1]);
                }
            };
            timer.Start();
        }

        private static void Press(Form form, string text)
        {
            // If no button's text matches exactly, First throws InvalidOperationException, which
            // fails the test.
            form.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        private static void TypeFileName(Form form, string text)
        {
            // The first editable combo box takes the typed name. Several files are typed as quoted
            // paths separated by spaces.
            form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = text;
            Press(form, "Open");
        }

        [Fact]
        public void ShowMessageBox_ShowsTheLanguageFileTitleAndReturnsThePressedButton()
        {
            string title = null;
            WhenShown(form => { title = form.Text; Press(form, "No"); });

            DialogResult result = Dialogs.ShowMessageBox(null, "GhostscriptError", MessageBoxButtons.YesNo, MessageBoxIcon.Error, "-100");

            Assert.Equal(DialogResult.No, result);
            Assert.Equal("Ghostscript error", title);
            // The lookup comes before the box, so an unknown id shows none.
            Assert.Throws<KeyNotFoundException>(() => Dialogs.ShowMessageBox(null, "NoSuchId", MessageBoxButtons.OK, MessageBoxIcon.None));
        }

        [Fact]
        public void ShowFolderBrowserDialog_ReturnsTheChosenFolderOrNullWhenCancelled()
        {
            WhenShown(form => Press(form, "OK"));
            // Pressing OK returns the folder the dialog started in.
            Assert.Equal(_folder, Dialogs.ShowFolderBrowserDialog(null, _folder));

            WhenShown(form => Press(form, "Cancel"));
            Assert.Null(Dialogs.ShowFolderBrowserDialog(null, _folder));
        }

        [Fact]
        public void ShowOpenFileDialog_ReturnsEveryChosenFileOrNullWhenCancelled()
        {
            WhenShown(form => TypeFileName(form, "\"" + Path.Combine(_folder, "a.ps") + "\" \"" + Path.Combine(_folder, "b.ps") + "\""));
            string[] files = Dialogs.ShowOpenFileDialog(null, "Open", "PostScript|*.ps", true);
            // Both files should come back in the order they were typed.
            Assert.Equal(new[] { Path.Combine(_folder, "a.ps"), Path.Combine(_folder, "b.ps") }, files);

            WhenShown(form => TypeFileName(form, Path.Combine(_folder, "b.ps")));
            Assert.Equal(new[] { Path.Combine(_folder, "b.ps") }, Dialogs.ShowOpenFileDialog(null, "Open", "PostScript|*.ps", false));

            WhenShown(form => Press(form, "Cancel"));
            Assert.Null(Dialogs.ShowOpenFileDialog(null, "Open", "PostScript|*.ps", false));
        }
    }
}
