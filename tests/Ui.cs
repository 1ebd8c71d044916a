using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Forms built on two threads at once crash libgdiplus.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives forms as a user would: reads their controls, clicks them and answers the modal
    /// dialogs they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, All).GetValue(owner);
        }

        public static void Set(object owner, string field, object value)
        {
            owner.GetType().GetField(field, All).SetValue(owner, value);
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

        /// <summary>Clicks a link label's first link.</summary>
        public static void Link(object form, string link)
        {
            LinkLabel label = Get<LinkLabel>(form, link);
            Call(label, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(label.Links[0]));
        }

        public static string Text(object form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        /// <summary>Lets the message loop run until condition holds (20 s at most).</summary>
        public static void PumpUntil(Func<bool> condition)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public class Step
        {
            public string Caption;
            public Action<Form> Act;
        }

        /// <summary>What to do with the dialog captioned caption when it is the one in front.</summary>
        public static Step On(string caption, Action<Form> act)
        {
            return new Step { Caption = caption, Act = act };
        }

        /// <summary>Presses the button with this text.</summary>
        public static Action<Form> Press(string text)
        {
            return f => Controls<Button>(f).First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Runs action while the dialogs it opens are answered by steps, in order, each once the
        /// dialog it names is in front; with no steps every dialog is closed. A dialog that no step
        /// expects is closed after 3 s and fails the run. Returns the captions of the dialogs that
        /// opened, in order; once it returns, they are disposed.
        /// </summary>
        public static List<string> Run(Action action, params Step[] steps)
        {
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var opened = new List<Form>();
            var captions = new List<string>();
            Exception failure = null;
            int next = 0, waited = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!before.Contains(f) && !opened.Contains(f) && f.Visible)
                    {
                        opened.Add(f);
                        captions.Add(f.Text);
                    }
                }
                Form front = opened.LastOrDefault(f => !f.IsDisposed && f.Visible);
                if (front == null)
                    return;
                if (steps.Length == 0)
                {
                    front.Close();
                }
                else if (next < steps.Length && front.Text == steps[next].Caption)
                {
                    Action<Form> act = steps[next++].Act;
                    waited = 0;
                    front.BeginInvoke((Action)delegate
                    {
                        try { act(front); }
                        catch (Exception e) { failure = failure ?? e; front.Close(); }
                    });
                }
                else if (++waited > 30)
                {
                    failure = failure ?? new Exception("unexpected dialog: " + front.Text);
                    front.Close();
                    waited = 0;
                }
            };
            timer.Start();
            try { action(); }
            finally
            {
                timer.Stop();
                timer.Dispose();
                // Disposed now, not by a finalizer once GDI+ has shut down at exit.
                for (int i = opened.Count - 1; i >= 0; i--)
                    opened[i].Dispose();
            }
            if (failure != null)
                throw failure;
            return captions;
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
