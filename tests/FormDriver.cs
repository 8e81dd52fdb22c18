using System;
using System.Diagnostics;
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
