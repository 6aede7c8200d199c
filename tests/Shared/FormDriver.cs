using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace TestShared
{
    /// <summary>
    /// Drives a form as a user would: calls its (private) handlers and reads its controls, and
    /// answers the modal windows (message boxes, dialogs) that the code opens, recording their text.
    /// </summary>
    public static class FormDriver
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Calls a handler or method by name; a handler called with no arguments gets (target,
        /// EventArgs.Empty), e.g. Call(frm, "CmdOK_Click").
        /// </summary>
        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(name, All);
            if (args.Length == 0 && m.GetParameters().Length == 2)
                args = new object[] { target, EventArgs.Empty };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Reads a field (a control or any member variable) by name.</summary>
        public static T Get<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// Runs the action; every modal window it opens (message box or dialog) is closed as soon as
        /// it shows, and its caption and text are returned in order.
        /// </summary>
        public static List<string> Answer(Action action, DialogResult result = DialogResult.OK)
        {
            List<string> seen = new List<string>();
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The innermost window (the last opened) is closed first, one a tick.
                List<Form> open = new List<Form>(OpenForms());
                open.Reverse();
                foreach (Form f in open)
                {
                    if (before.Contains(f) || !f.Visible || !f.Modal) continue;
                    seen.Add(f.Text + ": " + TextOf(f));
                    f.DialogResult = result;
                    f.Close();
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>
        /// Runs the action; the first form of type T that shows is handed to answer (which clicks
        /// its buttons as a user would).
        /// </summary>
        public static void When<T>(Action action, Action<T> answer) where T : Form
        {
            Exception failed = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T shown = null;
                foreach (Form f in OpenForms())
                    if (f is T && f.Visible) shown = (T)f;
                if (shown == null) return;
                timer.Stop();
                // A failure in answer closes the form and is thrown once the action returns,
                // rather than leaving the form (and the test) open.
                try { answer(shown); }
                catch (Exception ex) { failed = ex; shown.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            if (failed != null) throw failed;
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms) yield return f;
        }

        static string TextOf(Control c)
        {
            string s = "";
            foreach (Control k in c.Controls) s += k.Text + " " + TextOf(k);
            // A Mono message box draws its text itself and keeps it in a field.
            FieldInfo fi = c.GetType().GetField("msgbox_text", All);
            if (fi != null) s += fi.GetValue(c);
            return s.Trim();
        }
    }
}
