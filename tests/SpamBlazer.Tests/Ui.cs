using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SpamBlazer.Tests
{
    /// <summary>
    /// Drives modal windows from inside a test: each window that opens while the action runs is
    /// handed, in order, to the next step, which reads it and closes it or presses its buttons.
    /// </summary>
    public static class Ui
    {
        public static void Run(Action action, params Action<Form>[] steps)
        {
            Drive(action, steps, f => { throw new InvalidOperationException("Unexpected window: " + Describe(f)); });
        }

        /// <summary>Runs the action, closing every window that opens meanwhile; returns their texts.</summary>
        public static List<string> CloseAll(Action action)
        {
            List<string> seen = new List<string>();
            Drive(action, new Action<Form>[0], Close(seen));
            return seen;
        }

        /// <summary>Hands each window that opens to the next step, or to otherwise once the steps are used up.</summary>
        static void Drive(Action action, Action<Form>[] steps, Action<Form> otherwise)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>();
            Exception failure = null;
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (!form.Visible || seen.Contains(form)) continue;
                    seen.Add(form);
                    Action<Form> step = queue.Count > 0 ? queue.Dequeue() : otherwise;
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        try { step(form); }
                        catch (Exception e)
                        {
                            // A failed step closes every window, so the test ends instead of waiting.
                            failure = failure ?? e;
                            foreach (Form open in new List<Form>(Application.OpenForms.Cast<Form>())) open.Close();
                        }
                    });
                    return;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null) throw new InvalidOperationException("A window step failed: " + failure.Message, failure);
            if (queue.Count > 0) throw new InvalidOperationException(queue.Count + " expected window(s) never opened");
        }

        /// <summary>The text a window shows: a message box's message, or the form's caption.</summary>
        public static string Describe(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return text != null ? (string)text.GetValue(form) : form.Text;
        }

        /// <summary>A step that records the window's text and closes it.</summary>
        public static Action<Form> Close(List<string> seen)
        {
            return form => { seen.Add(Describe(form)); form.Close(); };
        }

        public static T Get<T>(object owner, string field)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (info != null) return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        /// <summary>Calls a private method, e.g. a click handler, as the form's own event would.</summary>
        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }

        /// <summary>Raises a button's Click, also for one on a tab page that is not shown.</summary>
        public static void Click(Form form, string button)
        {
            Call(Get<Control>(form, button), "OnClick", EventArgs.Empty);
        }
    }
}
