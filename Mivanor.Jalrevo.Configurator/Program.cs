using mivanor.jalrevo.configurator.forms;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.uipages.simpleui;
using System;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator
{
    static class Program
    {
        /// <summary>
        /// Opens the configurator's main window. A project file (*.AGJS) given as the first
        /// argument is opened, and its gateway reconnected, before the window shows.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MivanorConfiguration configs = null;
            if (args.Length > 0)
            {
                configs = ConfigFileOpener.OpenConfigurationFile(args[0], true);
            }
            MainControlBoard.MainTool = new MainControlBoard(configs);
            Application.Run(MainControlBoard.MainTool);

            if (MainControlBoard.MainTool.ReRun == 1)
            {
                // A language change: a new process loads the language pack saved in the registry.
                Application.Restart();
            }
            else if (CommonAttributes.ExecutorControlFlag == (int)CommonAttributes.ExecutorControlFlags.TABLET)
            {
                Application.Run(new SimpleUIMainProgram());
            }
        }
    }
}
