using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

// Forms in parallel crash libgdiplus: one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace mivanor.jalrevo.tests
{
    /// <summary>Gives each test run its own HOME, so that the registry (under $HOME/.mono/registry) and documents are its own.</summary>
    internal static class TestHome
    {
        private static string home;

        public static string Ensure()
        {
            if (home == null)
            {
                home = Path.Combine(Path.GetTempPath(), "mivanor-tests-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(home);
                Environment.SetEnvironmentVariable("HOME", home);
            }
            return home;
        }
    }

    internal static class Ui
    {
        /// <summary>Keeps the test thread's windows responsive until done holds; false after the timeout.</summary>
        public static bool waitFor(Func<bool> done, int ms = 10000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
                if (done()) return true;
            }
            return done();
        }

        /// <summary>The open forms; a window another thread opens or closes meanwhile makes it read them again.</summary>
        public static Form[] openForms()
        {
            while (true)
            {
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { }
            }
        }
    }
}
