using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CalleDor.Tests.Reports
{
    /// <summary>
    /// Answers the modal dialogs (message boxes, print and save dialogs) that a window's handler opens.
    /// </summary>
    internal static class Dialogs
    {
        public static readonly Action<Form> Accept = dialog => ((IButtonControl)dialog.AcceptButton).PerformClick();

        public static Action<Form> Answer(DialogResult result) => dialog => dialog.DialogResult = result;

        public static Action<Form> SaveAs(string path) => dialog =>
        {
            All(dialog).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Accept(dialog);
        };

        /// <summary>
        /// Runs the action while each modal dialog it opens gets the next answer (later ones are
        /// closed); returns the dialogs' titles. A dialog is answered a tick after it shows, and
        /// again while it stays open, since an answer given before its loop runs can be lost.
        /// </summary>
        public static List<string> While(Action action, params Action<Form>[] answers)
        {
            var seen = new List<Form>();
            var ticks = new Dictionary<Form, int>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (!seen.Contains(dialog))
                        {
                            seen.Add(dialog);
                            ticks[dialog] = 0;
                        }
                        if (ticks[dialog]++ % 10 == 1)
                        {
                            var i = seen.IndexOf(dialog);
                            (i < answers.Length ? answers[i] : x => x.Close())(dialog);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return seen.Select(x => x.Text).ToList();
        }

        public static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>
        /// Clicks the button with this name or text.
        /// </summary>
        public static void Click(Form form, string button) => All(form).OfType<Button>().Single(x => x.Name == button || x.Text == button).PerformClick();

        public static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();
    }
}
