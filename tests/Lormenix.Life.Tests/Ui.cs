using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lormenix.Life.Tests
{
    // Drives formMain as a user would: its buttons, its field and the dialogs it opens.
    static class Ui
    {
        // The settings go to a folder of the tests' own, never to the user's App.xml.
        public static readonly string DataHome = Path.Combine(Path.GetTempPath(), "lormenix-life-tests");

        /// <summary>
        /// Runs before any Ui member is used, so before the first formMain.
        /// SetUnhandledExceptionMode works only before the first window exists; with ThrowException
        /// a failing handler reaches the test, not an error dialog.
        /// </summary>
        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        public static formMain Open()
        {
            var form = new formMain();
            form.Show();
            // Lets the form finish showing before the test reads or drives it.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            // Finds only fields declared on the owner's own type; an unknown name ends in a
            // NullReferenceException.
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // A failure in an answer to a dialog, thrown once the press that opened the dialog returns.
        static Exception failure;

        public static void Press(object owner, string button)
        {
            Press(Get<Button>(owner, button));
        }

        public static void PressButton(Control form, string text)
        {
            Press(form.Controls.OfType<Button>().First(b => b.Text == text));
        }

        static void Press(Button button)
        {
            // Returns only after any modal dialog the click opened has closed.
            button.PerformClick();
            var e = failure;
            // Cleared before the throw, so a later press cannot raise it again.
            failure = null;
            if (e != null)
                throw e;
        }

        // Raises a protected On... method of a control, as the user's input would.
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // Runs action on the open form with this title (any form when null) as soon as a modal
        // loop shows it; closes that form if it is still open three seconds later.
        public static void Answer(string title, Action<Form> action)
        {
            Form answered = null;
            // Ticks from the message loop, so it also fires inside a modal dialog's loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                if (answered != null)
                {
                    // The tick after the answer: the timer goes, and a form still open is closed.
                    timer.Dispose();
                    if (answered.Visible)
                        answered.Close();
                    return;
                }
                answered = Application.OpenForms.Cast<Form>().FirstOrDefault(f => (title == null || f.Text == title) && f.Visible);
                if (answered == null)
                    return;
                // Raised before action runs: action may open dialogs of its own, and a 50 ms tick
                // would close this form under it.
                timer.Interval = 3000;
                try
                {
                    action(answered);
                }
                catch (Exception x)
                {
                    failure = x;
                    // Closing ends the modal loop at once, so Press rethrows without waiting three
                    // seconds.
                    answered.Close();
                }
            };
            timer.Start();
        }

        // Answers a file dialog with this path.
        public static void AnswerFile(string title, string path)
        {
            Answer(title, f =>
            {
                // The path is typed into the first editable combo box of the dialog.
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                PressButton(f, title == "Open" ? "Open" : "Save");
            });
        }
    }
}
