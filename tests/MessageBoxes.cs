using System;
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
        /// Returns how many message boxes the action showed.
        /// </summary>
        public static int CloseWhile(Action action)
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
            }
            return shown;
        }

        /// <summary>
        /// Runs a form's or control's event handler as a click does.
        /// </summary>
        public static int Click(Control control, string handler)
        {
            MethodInfo method = control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            return CloseWhile(() => method.Invoke(control, new object[] { control, EventArgs.Empty }));
        }

        public static T Field<T>(Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }
    }
}
