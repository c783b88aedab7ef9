using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Application_Installer.Tests
{
    /// <summary>
    /// Drives the program's forms on an STA thread the way a user does: clicks, and modal boxes
    /// answered from a timer, so no test waits on a person.
    /// </summary>
    static class Ui
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            Messages.Clear();
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
                finally
                {
                    foreach (System.Windows.Forms.Timer timer in timers) timer.Dispose();
                    timers.Clear();
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(double.Parse(Environment.GetEnvironmentVariable("UI_TIMEOUT_MINUTES") ?? "5"))))
                throw new TimeoutException("UI thread did not finish; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-") + (IsMessageBox(f) ? " '" + MessageText(f) + "'" : "") + " " + string.Join(" / ", All(f).OfType<RichTextBox>().Select(r => r.Text)))));
            if (failure != null) throw new Exception("UI test failed; messages: " + string.Join(" | ", Messages), failure);
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Clicks a control as the user would; fails when the user cannot see or use it.</summary>
        public static void Click(object owner, string field)
        {
            Button b = Get<Button>(owner, field);
            if (!b.Visible || !b.Enabled) throw new InvalidOperationException(field + " is " + (b.Visible ? "disabled" : "hidden"));
            b.PerformClick();
            Application.DoEvents();
        }

        /// <summary>The texts of the message boxes shown since Run started, in order.</summary>
        public static List<string> Messages = new List<string>();

        static readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// While the returned timer runs, the topmost modal form is handed to answer on each tick
        /// until it closes; a message box's text is first added to Messages.
        /// </summary>
        public static System.Windows.Forms.Timer Answer(Action<Form> answer)
        {
            HashSet<Form> seen = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null) return;
                if (IsMessageBox(top) && seen.Add(top)) Messages.Add(MessageText(top));
                answer(top);
            };
            timer.Start();
            timers.Add(timer);
            return timer;
        }

        /// <summary>The text of a MessageBox form.</summary>
        public static string MessageText(Form box)
        {
            FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text == null ? box.Text : (string)text.GetValue(box);
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().FullName.Contains("MessageBox");
        }

        /// <summary>Presses the button whose text, without "&amp;", is caption.</summary>
        public static void Press(Form box, string caption)
        {
            Button b = All(box).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == caption);
            if (b == null) throw new InvalidOperationException("no button " + caption + " on " + box.GetType().Name + " '" + MessageText(box) + "': " + string.Join(", ", All(box).OfType<Button>().Select(x => x.Text)));
            b.PerformClick();
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }
    }
}
