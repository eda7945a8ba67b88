using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TOFMS.Tests
{
    /// <summary>Answers the modal windows (message boxes, file dialogs, forms) a test makes the program open, in order.</summary>
    public static class Modal
    {
        /// <summary>The captions of the modal windows answered, and the texts of the message boxes among them.</summary>
        public static List<string> Seen = new List<string>();

        /// <summary>
        /// Answers the next modal windows in order. The rest are watched for by a new timer before each answer
        /// runs, so a window the answer itself opens is answered too.
        /// </summary>
        public static void Answer(params Action<Form>[] answers)
        {
            if (answers.Length == 0)
            {
                return;
            }
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().ToArray().LastOrDefault(f => f.Modal && f.Visible && f.Tag as string != "answered");
                if (form == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                form.Tag = "answered";
                FieldInfo messageField = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(messageField == null ? form.Text : (string)messageField.GetValue(form));
                Answer(answers.Skip(1).ToArray());
                answers[0](form);
            };
            timer.Start();
        }

        /// <summary>Processes messages until the condition holds or the seconds have passed.</summary>
        public static void Pump(Func<bool> until, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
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

        /// <summary>Chooses the folder in a folder dialog and presses OK.</summary>
        public static Action<Form> Folder(string path)
        {
            return form =>
            {
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, path);
                Press("OK")(form);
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
