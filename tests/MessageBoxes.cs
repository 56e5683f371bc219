using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Norravo.DRANENEX.Tests
{
    /// <summary>
    /// Runs code that shows message boxes, as a user's click does, and closes each box it shows.
    /// </summary>
    public static class MessageBoxes
    {
        /// <summary>
        /// Returns how many message boxes the action showed; with expected, it waits (20 seconds at
        /// most) after the action until that many were shown.
        /// </summary>
        public static int CloseWhile(Action action, int expected = 0)
        {
            int shown = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        box.Close();
                        shown++;
                    }
                };
                timer.Start();
                action();
                Pump(() => shown >= expected);
            }
            return shown;
        }

        /// <summary>
        /// Runs a form's or control's event handler as a click does (a menu item's with no event data).
        /// </summary>
        public static int Click(Control control, string handler)
        {
            return CloseWhile(() => Run(control, handler));
        }

        public static T Field<T>(Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>
        /// Runs the action, which opens modal windows, and hands each window it opens to handle once.
        /// </summary>
        public static void WhileOpen(Action<Form> handle, Action action)
        {
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (Timer timer = new Timer())
            {
                timer.Interval = 100;
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(seen.Add).ToList())
                    {
                        handle(open);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Fills a dialog of type T as the user would, then presses its OK.
        /// </summary>
        public static void Fill<T>(Form open, Action<T> fill) where T : Form
        {
            T dialog = open as T;
            if (dialog != null)
            {
                fill(dialog);
                Click(dialog, "btnOk_Click");
            }
        }

        public static void AnswerYes(Form open)
        {
            Button yes = open.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
            if (open.GetType().Name == "MessageBoxForm" && yes != null)
            {
                yes.PerformClick();
            }
        }

        /// <summary>
        /// Runs a private click handler without closing the message boxes it shows.
        /// </summary>
        public static void Run(Control control, string handler)
        {
            MethodInfo method = control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            object data = method.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null;
            method.Invoke(control, new object[] { control, data });
        }

        /// <summary>
        /// Pumps the window messages until the condition holds, for 20 seconds at most.
        /// </summary>
        public static void Pump(Func<bool> until)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
