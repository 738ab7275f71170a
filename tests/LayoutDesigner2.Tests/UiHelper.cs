using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// GlobalData is process-wide static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LayoutDesigner2.Tests
{
    /// <summary>
    /// Drives modal dialogs and message boxes the way a user would, under Xvfb.
    /// </summary>
    public static class UiHelper
    {
        /// <summary>
        /// Opens the dialog with ShowDialog, as the program does, and runs drive on it once it is
        /// shown (fill it, press OK or Cancel). Message boxes shown meanwhile are answered with
        /// their default button and their texts collected in messages.
        /// </summary>
        public static DialogResult ShowDialog(Form form, Action<Form> drive, List<string> messages = null)
        {
            Exception failed = null;
            form.Shown += (s, e) => form.BeginInvoke(new Action(() =>
            {
                // A failing assert inside the driver closes the dialog and fails the test.
                try { Answer(() => drive(form), messages); }
                catch (Exception ex) { failed = ex; }
                if (form.Visible) form.Close();
            }));
            DialogResult result = form.ShowDialog();
            if (failed != null) throw new Exception("dialog driver failed", failed);
            return result;
        }

        /// <summary>
        /// Runs action; every message box it opens is answered (default button, or the button
        /// whose text is in answer) and its text added to the returned list.
        /// </summary>
        public static List<string> Answer(Action action, List<string> messages = null, string answer = null)
        {
            messages = messages ?? new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.GetType().Name.Contains("MessageBox")) continue;
                    var field = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    messages.Add(field != null ? (string)field.GetValue(f) : f.Text);
                    Button button = AllControls(f).OfType<Button>().FirstOrDefault(b => answer != null && b.Text.Replace("&", "") == answer)
                                    ?? f.AcceptButton as Button ?? AllControls(f).OfType<Button>().FirstOrDefault();
                    if (button != null) button.PerformClick(); else f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages;
        }

        /// <summary>
        /// Runs action; each new form other than a message box that it opens (an object dialog, a
        /// file dialog) is passed once to drive. Message boxes are answered as by Answer.
        /// </summary>
        public static List<string> Drive(Action action, Action<Form> drive, List<string> messages = null, string answer = null)
        {
            var seen = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => !seen.Contains(x) && x.Visible && !x.GetType().Name.Contains("MessageBox"));
                if (f == null) return;
                seen.Add(f);
                drive(f);
            };
            timer.Start();
            try { return Answer(action, messages, answer); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static IEnumerable<Control> AllControls(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in AllControls(c)) yield return d;
            }
        }
    }
}
