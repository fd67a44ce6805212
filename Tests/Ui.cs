using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ZenbeTia.Tests
{
    /// <summary>
    /// Helpers for the program's screens: calls a form's own handlers, reads its fields, pumps the
    /// message loop, and answers modal boxes so that no test waits on one.
    /// </summary>
    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string handler, EventArgs args = null)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });
        }

        public static void Pump(Func<bool> until, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// While alive, closes every modal window that opens, giving message boxes the chosen answer,
    /// and records each one as "TypeName:text" (a message box's text, else the form's title).
    /// </summary>
    public sealed class ModalAnswerer : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Seen = new List<string>();
        public Action<Form> Inspect;

        public ModalAnswerer(DialogResult answer = DialogResult.OK)
        {
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Seen.Add(form.GetType().Name + ":" + (text != null ? text.GetValue(form) : form.Text));
                    if (Inspect != null)
                        Inspect(form);
                    form.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
