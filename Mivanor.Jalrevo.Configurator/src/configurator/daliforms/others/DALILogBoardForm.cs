/*
 * Keeps one DALI log board window per process, holding an AGDALIMonitorForm that fills the client
 * area. createNewLogMonitorForm builds the board and stores it in logBoard. It either starts a new
 * thread with its own message loop or, under Mono, shows it on the caller's thread. Ordinary user
 * closes are refused, so the board stays up until forceCloseMe or a non-user close stops logPage's
 * thread.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.configurator.util;

namespace mivanor.jalrevo.configurator.daliforms.others
{
    public partial class DALILogBoardForm : Form, LanguagChangable
    {
        /// <summary>
        /// Set once the board exists and never reset here, so later createNewLogMonitorForm calls
        /// return at once.
        /// </summary>
        public static DALILogBoardForm logBoard = null;

        /// <summary>
        /// Lets forceCloseMe get past the FormClosing handler's refusal of user closes.
        /// </summary>
        private bool forceClose = false;

        public DALILogBoardForm()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        public static void createNewLogMonitorForm()
        {
            if (logBoard != null)
            {
                return;
            }

            // Mono's X11 driver races when two threads run message loops on its one connection,
            // so under Mono the board joins the caller's message loop.
            if (System.Type.GetType("Mono.Runtime") != null)
            {
                logBoard = new DALILogBoardForm();
                logBoard.Show();
                return;
            }

            // The new thread runs runAtDifferentProcess, which checks logBoard again before
            // building the form.
            System.Threading.Thread thred1 = new System.Threading.Thread(runAtDifferentProcess);
            thred1.Start();
        }

        private static void runAtDifferentProcess()
        {
            if (logBoard != null)
            {
                return;
            }

            logBoard = new DALILogBoardForm();

            // Application.Run keeps this thread inside the board's own message loop until the
            // board closes.
            Application.Run(logBoard);
        }

        public void setWorkingGateway(MivanorConfiguration gateway)
        {
            logPage.setWorkingGateway(gateway);
        }

        public void forceCloseMe()
        {
            forceClose = true;
            this.Close();
        }

        /// <summary>
        /// forceClose is tested first so that a forced close goes through whatever CloseReason
        /// reports, and every close that is not cancelled calls closeThread.
        /// </summary>
        private void DALILogPinBoard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (forceClose)
            {
                logPage.closeThread();
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                return;
            }

            logPage.closeThread();
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALILogs");
            ToolDisplayLanguage.roundDisplayTextOfSets(logPage.suplTexts, "DALILogs");
            // The eight keys are looked up in the DALILogs set for the list view columns.
            ToolDisplayLanguage.roundDisplayTextByName(logPage.listView1.Columns, "DALILogs", new string[] { "evSrc", "evChnl", "evDir", "evSerial", "evSize", "evCnt", "evTime", "evDesc" });
        }
    }
}
