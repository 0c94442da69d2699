/*
 * Test helpers that pump WinForms messages while polling a condition, and that find named controls
 * anywhere under a parent.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>Runs the window messages until a condition holds.</summary>
    public static class UiWait
    {
        public static void Until(Func<bool> condition, int seconds, string what)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(seconds);
            // The condition is tested before the clock, so a condition that already holds returns
            // at once. Otherwise the test fails with the given text once the timeout passes.
            while (!condition())
            {
                Assert.True(DateTime.Now < giveUp, "Timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Find<T>(Control root, string name)
            where T : Control
        {
            // Searches all descendants and returns null when no control of that name has type T.
            return root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }
    }
}
