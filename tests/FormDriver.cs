using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// The programs share process-wide state (Application, the stand-in drivers), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the programs' forms as a user does: clicks a control found by its name and lets the
    /// message loop run until a condition holds.
    /// </summary>
    static class FormDriver
    {
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>
        /// Calls open, which shows a modal dialog of type T; runs act on the dialog once it is
        /// shown, then closes it. A failure inside act is thrown here.
        /// </summary>
        public static void WithDialog<T>(Action open, Action<T> act) where T : Form
        {
            ExceptionDispatchInfo failure = null;
            bool shown = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    timer.Stop();
                    shown = true;
                    try { act(dialog); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    dialog.Close();
                };
                timer.Start();
                open();
            }
            Assert.True(shown, typeof(T).Name + " was not shown");
            if (failure != null) failure.Throw();
        }

        /// <summary>
        /// Starts a timer that hands each shown form that isPrompt picks (a message box) to
        /// answer, which must close it; disposing the timer stops it.
        /// </summary>
        public static Timer AnswerPrompts(Func<Form, bool> isPrompt, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && isPrompt(f));
                if (prompt != null) answer(prompt);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Runs the message loop until done() is true, or fails after the timeout.
        /// </summary>
        public static void PumpUntil(Func<bool> done, int timeoutMs = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "condition not reached in " + timeoutMs + " ms");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }
    }
}
