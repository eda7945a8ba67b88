using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TOFMS.Tests
{
    /// <summary>Answers the modal windows (message boxes, file dialogs, forms) a test makes the program open, in order.</summary>
    public static class Modal
    {
        public static List<string> Seen = new List<string>();

        public static void Answer(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> done = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.Modal && f.Visible && !done.Contains(f));
                if (form == null)
                {
                    return;
                }
                done.Add(form);
                Seen.Add(form.Text);
                Action<Form> answer = queue.Dequeue();
                if (queue.Count == 0)
                {
                    timer.Stop();
                }
                answer(form);
            };
            timer.Start();
        }

        public static Action<Form> Press(string text)
        {
            return form => Find<Button>(form).First(b => b.Text == text).PerformClick();
        }

        /// <summary>Types the path into a file dialog and presses Save or Open.</summary>
        public static Action<Form> File(string path)
        {
            return form =>
            {
                Find<ComboBox>(form).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Find<Button>(form).First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T inner in Find<T>(child))
                {
                    yield return inner;
                }
            }
        }

        public static void Click(Control parent, string text)
        {
            Find<Button>(parent).First(b => b.Text == text).PerformClick();
        }
    }
}
