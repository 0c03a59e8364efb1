using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.forms;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace mivanor.jalrevo.tests
{
    // J1: Main opens the main window, the window's settings go to the registry on close and come back at the next start.
    public class AppStartTests
    {
        [Fact]
        public void MainOpensTheWindowAndASettingSurvivesARestart()
        {
            TestHome.Ensure();
            CommonAttributes.loadAllAttributes();
            bool before = CommonAttributes.DALI_DisplayInMireds;

            Thread run = StartMain();
            MainControlBoard first = WaitForWindow(null);
            first.Invoke(new Action(() => MenuItem(first, "msOP14a").PerformClick()));
            CloseAndConfirm(first, run);

            // What a new process starts with.
            CommonAttributes.DALI_DisplayInMireds = before;
            CommonAttributes.ClosingApp = false;

            run = StartMain();
            MainControlBoard second = WaitForWindow(first);
            Assert.Equal(!before, CommonAttributes.DALI_DisplayInMireds);
            Assert.Equal(!before, (bool)second.Invoke(new Func<bool>(() => MenuItem(second, "msOP14a").Checked)));
            CloseAndConfirm(second, run);
        }

        private static Thread StartMain()
        {
            MethodInfo main = typeof(MainControlBoard).Assembly.GetType("mivanor.jalrevo.configurator.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            Thread run = new Thread(() => main.Invoke(null, new object[] { new string[0] }));
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            return run;
        }

        private static MainControlBoard WaitForWindow(MainControlBoard previous)
        {
            for (int i = 0; i < 600; i++)
            {
                MainControlBoard w = MainControlBoard.MainTool;
                if (w != null && w != previous && w.IsHandleCreated && w.Visible)
                {
                    return w;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("the main window did not open");
        }

        private static ToolStripMenuItem MenuItem(Form w, string name)
        {
            return (ToolStripMenuItem)w.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
        }

        // Closing asks "Are you sure to close this tool?"; the test answers Yes.
        private static void CloseAndConfirm(MainControlBoard w, Thread run)
        {
            w.BeginInvoke(new Action(w.Close));
            for (int i = 0; i < 600 && run.IsAlive; i++)
            {
                Thread.Sleep(100);
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                Button yes = box?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                if (yes != null)
                {
                    box.BeginInvoke(new Action(yes.PerformClick));
                }
            }
            Assert.False(run.IsAlive, "Main did not return after the window closed");
            Assert.Equal(0, w.ReRun);
        }
    }
}
