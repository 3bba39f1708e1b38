using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lormenix.Life.Tests
{
    // Drives formMain as a user would: its buttons, its field, the dialogs it opens.
    static class Ui
    {
        // The settings go to a folder of the tests' own, never to the user's App.xml.
        public static readonly string DataHome = Path.Combine(Path.GetTempPath(), "lormenix-life-tests");

        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        }

        public static formMain Open()
        {
            var form = new formMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Press(object owner, string button)
        {
            Get<Button>(owner, button).PerformClick();
        }

        // Runs action on the first open form of type T as soon as a modal loop shows it.
        public static void Answer<T>(Action<T> action) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f is T)
                    {
                        timer.Dispose();
                        action((T)f);
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}
