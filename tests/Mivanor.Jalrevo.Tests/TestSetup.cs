using System;
using System.IO;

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
}
