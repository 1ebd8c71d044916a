using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms built on two threads at once crash libgdiplus.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would: reads their controls and answers the modal dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, All).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                Type type = owner as Type ?? owner.GetType();
                return type.GetMethod(method, All).Invoke(owner is Type ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static void Click(object form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// Runs action; each form it opens is handed to answer once it shows (answer closes it),
        /// and the captions of those forms are returned in the order they opened.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> answer)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var seen = new HashSet<Form>();
            var captions = new List<string>();
            Exception failure = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (before.Contains(f) || seen.Contains(f) || !f.Visible)
                        continue;
                    seen.Add(f);
                    captions.Add(f.Text);
                    try { answer(f); }
                    catch (Exception e) { failure = failure ?? e; f.Close(); }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            if (failure != null)
                throw failure;
            return captions;
        }

        /// <summary>Closes every dialog that opens.</summary>
        public static List<string> Closing(Action action)
        {
            return Answering(action, f => f.Close());
        }

        public static IEnumerable<T> Controls<T>(Control root) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in Controls<T>(c))
                    yield return inner;
            }
        }
    }
}
