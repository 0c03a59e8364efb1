/*
 * Each test runs the application's private Main by reflection on its own STA thread and polls
 * MainControlBoard.MainTool until a new, visible window appears. It drives menu items through the
 * window's private fields and answers the modal confirmation boxes from the test thread. After
 * Main returns, it waits for the window's GatewayCheckThread. Only then does it clear ClosingApp
 * and MainTool, because the next start depends on that static state.
 */
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.uipages.simpleui;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace mivanor.jalrevo.tests
{
    // Main opens the main window, the window's settings go to the registry on close and come back at the next start;
    // Main opens a project file given to it, and the tablet UI when the window was closed for it.
    public class AppStartTests
    {
        [Fact]
        public void MainOpensTheWindowAndASettingSurvivesARestart()
        {
            TestHome.Ensure();
            CommonAttributes.loadAllAttributes();
            // Clicking msOP14a flips this flag, so the second start must show the opposite value.
            // This proves the setting was saved on close and loaded again.
            bool before = CommonAttributes.DALI_DisplayInMireds;

            Thread run = StartMain();
            MainControlBoard first = WaitForWindow(null);
            first.Invoke(new Action(() => MenuItem(first, "msOP14a").PerformClick()));
            CloseAndConfirm(first, run);

            // What a new process starts with.
            CommonAttributes.DALI_DisplayInMireds = before;
            CommonAttributes.ClosingApp = false;

            run = StartMain();
            // Passing the first window keeps WaitForWindow from returning it again, because
            // MainTool may still point to it until the new window replaces it.
            MainControlBoard second = WaitForWindow(first);
            Assert.Equal(!before, CommonAttributes.DALI_DisplayInMireds);
            Assert.Equal(!before, (bool)second.Invoke(new Func<bool>(() => MenuItem(second, "msOP14a").Checked)));
            // Back as it was, for the tests that follow.
            second.Invoke(new Action(() => MenuItem(second, "msOP14a").PerformClick()));
            CloseAndConfirm(second, run);
        }

        [Fact]
        public void AProjectFileGivenToMainIsOpenedInTheWindow()
        {
            string file = Path.Combine(TestHome.Ensure(), "empty.AGJS");
            using (StreamWriter sw = new StreamWriter(file))
            {
                new MivanorConfiguration().saveToStream(sw);
            }
            CommonAttributes.ClosingApp = false;
            MainControlBoard previous = MainControlBoard.MainTool;
            Thread run = StartMain(file);
            MainControlBoard w = WaitForWindow(previous);
            Assert.Equal(file, (string)w.Invoke(new Func<string>(() => w.getConfigurationFile().FileName)));
            CloseAndConfirm(w, run);
        }

        [Fact]
        public void TabletMenuClosesTheWindowAndMainOpensTheTabletUI()
        {
            TestHome.Ensure();
            CommonAttributes.ClosingApp = false;
            MainControlBoard previous = MainControlBoard.MainTool;
            Thread run = StartMain();
            MainControlBoard w = WaitForWindow(previous);
            // BeginInvoke is used because the click closes the window behind a modal confirmation.
            // A blocking Invoke would wait on that box and never reach the loop that answers it.
            w.BeginInvoke(new Action(() => MenuItem(w, "msOP31").PerformClick()));
            SimpleUIMainProgram tablet = null;
            // This answers Yes to every modal box until the tablet form is open. It stops after
            // about 60 s even if no form appears, and the next assert then fails.
            AnswerYesUntil(() => (tablet = Ui.openForms().OfType<SimpleUIMainProgram>().FirstOrDefault()) != null);
            Assert.NotNull(tablet);
            // The loading page hands over to the next page from its own thread before the tablet UI closes.
            for (int i = 0; i < 300 && (bool)tablet.Invoke(new Func<bool>(() => tablet.Controls[0] is StartLoadingPage)); i++)
            {
                Thread.Sleep(100);
            }
            tablet.Invoke(new Action(() => { tablet.allowClose = true; tablet.Close(); }));
            CommonAttributes.ExecutorControlFlag = 0;
            Assert.True(run.Join(30000), "Main did not return after the tablet UI closed");
            Assert.Equal(0, w.ReRun);
            GatewayCheckEnds(w);
        }

        private static Thread StartMain(params string[] args)
        {
            MethodInfo main = typeof(MainControlBoard).Assembly.GetType("mivanor.jalrevo.configurator.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // The args array is wrapped in an object[] so that it reaches Main as its one string[]
            // parameter. Without the wrapper, Invoke would treat the strings as separate
            // arguments.
            Thread run = new Thread(() => main.Invoke(null, new object[] { args }));
            // WinForms windows and their message loop need a single-threaded apartment.
            run.SetApartmentState(ApartmentState.STA);
            run.Start();
            return run;
        }

        private static MainControlBoard WaitForWindow(MainControlBoard previous)
        {
            // This polls for up to 600 × 100 ms = 60 s before giving up.
            for (int i = 0; i < 600; i++)
            {
                MainControlBoard w = MainControlBoard.MainTool;
                // IsHandleCreated is required because the later Invoke and BeginInvoke calls on
                // the window fail without a handle.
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
            // Menu items are private instance fields found by name. An unknown name makes GetField
            // return null, and the call then throws NullReferenceException.
            return (ToolStripMenuItem)w.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
        }

        // Closing asks "Are you sure to close this tool?"; the test answers Yes.
        private static void AnswerYesUntil(Func<bool> done)
        {
            // done is checked before each sleep, so the loop ends within one round once the
            // condition holds. The limit is about 60 s in total.
            for (int i = 0; i < 600 && !done(); i++)
            {
                Thread.Sleep(100);
                Form box = Ui.openForms().FirstOrDefault(f => f.Modal && f.Visible);
                // The '&' is removed so that a mnemonic in the caption, such as "&Yes", still
                // matches.
                Button yes = box?.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                if (yes != null)
                {
                    // The click is posted to the box's own thread, because the box is modal there
                    // and the test thread must not block on it.
                    box.BeginInvoke(new Action(yes.PerformClick));
                }
            }
        }

        private static void CloseAndConfirm(MainControlBoard w, Thread run)
        {
            w.BeginInvoke(new Action(w.Close));
            AnswerYesUntil(() => !run.IsAlive);
            Assert.False(run.IsAlive, "Main did not return after the window closed");
            Assert.Equal(0, w.ReRun);
            GatewayCheckEnds(w);
        }

        // The window's gateway check stops on ClosingApp; it must see it before the next start clears it.
        private static void GatewayCheckEnds(MainControlBoard w)
        {
            Thread check = (Thread)typeof(MainControlBoard).GetField("GatewayCheckThread", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w);
            // Join returns false if the check thread is still running after 5 s, and the test then
            // fails here.
            Assert.True(check.Join(5000));
            // What the next process starts with.
            CommonAttributes.ClosingApp = false;
            MainControlBoard.MainTool = null;
        }
    }
}
