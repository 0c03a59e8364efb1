/*
 * Runs a full-screen, borderless window that swaps between a loading page, a gateway selection
 * page, a username/password page and a main page. The constructor sets the DALI collision retry
 * values, loads language text and stored parameters, and picks the dark or light color set. It
 * then shows the loading page and starts loadPage on a worker thread. loadPage reopens the last
 * saved gateway, tests it, and uses Invoke to return to the UI thread to choose the next page.
 * Each page swap clears Controls, adds one new page, and hands it the shared cnfFile; closing is
 * refused until allowClose is true.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.api;
using mivanor.jalrevo.implement.v3old.cnf;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// Program main entrance.
    /// </summary>
    public class SimpleUIMainProgram : Form
    {

        /// <summary>
        /// FormClosing cancels every close while this is false, and nothing in this class sets it
        /// to true.
        /// </summary>
        public bool allowClose = false;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// This is the configuration shared by all pages. loadPage adds the reopened gateway to it,
        /// and FormClosing saves it if it holds at least one gateway.
        /// </summary>
        private MivanorConfiguration cnfFile = new MivanorConfiguration();
        /// <summary>
        /// Constructor method.
        /// </summary>
        public SimpleUIMainProgram()
        {
            InitializeComponent();

            // These are static, process-wide settings for DALIChannelControl: up to 5 resends
            // after a collision, with a wait value of 150 between them.
            DALIChannelControl.CollisionResendTimes = 5;
            DALIChannelControl.CollisionResendWait = 150;

            this.Location = new Point(0, 0);
            // With no border, position 0,0 plus the primary screen's bounds makes the window cover
            // that whole screen.
            this.Size = Screen.PrimaryScreen.Bounds.Size;
            this.BackColor = ColorUtil.BackColor;

            // The language pack must be loaded before the setDisplayText calls, which take month
            // and chart text from keys P1_S1 to P1_S4.
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.initLanguagePack();
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.setDisplayText(mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.MonthString, "P1_S1");
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.setDisplayText(ConfigurationFile.MonthShortString, "P1_S2");
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.setDisplayText(ChartDrawer.ChartTextString, "P1_S3");
            mivanor.jalrevo.uipages.simpleui.util.DisplayLanguage.setDisplayText(ChartDrawer.ChartTextStringCo2, "P1_S4");

            // Stored daemon parameters are read before any page is built.
            ConfigurationFile.getMiddayRestCCTParameters();
            ConfigurationFile.getCircadianParameters();
            ConfigurationFile.getEnergyManagerParameters();
            ConfigurationFile.getOfficeOffControlParameters();
            ConfigurationFile.getModBusTCPParameters();

            // The first entry of FaceColorOptions selects the dark face and any other value
            // selects the light one. This runs before the loading page is created.
            if (mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.getDisplayFace() == mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.FaceColorOptions[0])
            {
                ColorUtil.changeToDarkFace();
            }
            else
            {
                ColorUtil.changeToLightFace();
            }

            StartLoadingPage loadingpage = new StartLoadingPage();
            loadingpage.Dock = DockStyle.Fill;
            this.Controls.Add(loadingpage);

            // The worker thread keeps the gateway load and connection test off the UI thread while
            // the loading page is shown. Every control change it makes goes through Invoke.
            System.Threading.Thread thdg = new System.Threading.Thread(loadPage);
            thdg.Start();
        }

        /// <summary>
        /// Sleeps 100 on the calling thread and then shows the gateway selection page on the UI
        /// thread.
        /// </summary>
        private void loadPage2()
        {
            System.Threading.Thread.Sleep(100);
            this.Invoke(new Action(() =>
            {
                changeToLoginPage();
            }));
        }


        
        private void loadPage()
        {
           

            // If openLastFile returns in under half a second, a further fixed 500 ms sleep
            // follows. For example, a 0.2 s load becomes about 0.7 s in total, so the loading page
            // stays up for at least half a second.
            DateTime st = DateTime.Now;
            MivanorGateway agw = ConfigurationFile.openLastFile();

            TimeSpan dif = DateTime.Now - st;
            if (dif.TotalSeconds < 0.5)
            {
                System.Threading.Thread.Sleep(500);
            }

            if (agw != null)
            {
                // If the last test FAILED and the gateway is not connected, a fresh test with 1500
                // is run. If that also fails, the user is sent to sign in on this gateway, and the
                // return skips the main-page path. A gateway that is still connected falls through
                // to the main page.
                agw.AccessLayer.setOnline();
                if (agw.lastTestConnection() == TestConnectionResult.FAILED)
                {
                    if (!agw.isConnected())
                    {
                        TestConnectionResult tcr = agw.testConnection(1500);
                        if (tcr == TestConnectionResult.FAILED)
                        {
                            this.Invoke(new Action(() =>
                            {
                                changeToEnterUsernamePage(agw);
                            }));
                            return;
                        }
                    }
                }
                else { agw.lastTestConnection(); }
            }


            // With no saved gateway, the user goes to gateway selection. Otherwise the gateway
            // joins cnfFile before the main page is built, so that page sees it.
            this.Invoke(new Action(() =>
            {
                if (agw == null)
                {
                    changeToLoginPage();
                }
                else
                {
                    cnfFile.addOneGateway(agw);

                    changeToTabletMainPage();
                }
            }));
        }

        /// <summary>
        /// Builds a page sized to the form and gives it cnfFile. SuspendLayout and ResumeLayout
        /// around Clear and Add let the form lay out once, after the old page is gone.
        /// </summary>
        public void changeToLoginPage()
        {
            StartSelectGatewayPage loginPage = new StartSelectGatewayPage(this.Size);

            loginPage.Dock = DockStyle.Fill;
            loginPage.Font = this.Font;
            loginPage.Location = new Point(0, 0);
            loginPage.Margin = new Padding(8, 9, 8, 9);
            loginPage.Name = "Login Page";
            loginPage.TabIndex = 1;
            loginPage.setConfigurationFile(cnfFile);

            SuspendLayout();
            Controls.Clear();
            this.Controls.Add(loginPage);
            this.ResumeLayout();
        }

        /// <summary>
        /// Uses the same swap as changeToLoginPage, but also passes the gateway to sign in to.
        /// </summary>
        public void changeToEnterUsernamePage(MivanorGateway gwy)
        {
            StartUsernamePasswordPage loginPage = new StartUsernamePasswordPage(this.Size);

            loginPage.Dock = DockStyle.Fill;
            loginPage.Font = this.Font;
            loginPage.Location = new Point(0, 0);
            loginPage.Margin = new Padding(8, 9, 8, 9);
            loginPage.Name = "Login Page";
            loginPage.TabIndex = 1;
            loginPage.setConfigurationFile(cnfFile, gwy);

            SuspendLayout();
            Controls.Clear();
            this.Controls.Add(loginPage);
            this.ResumeLayout();

            // Focus is set only after the page is in Controls, because a control that is not on
            // the form cannot take focus.
            loginPage.cop3.Focus();
        }

        public void changeToTabletMainPage()
        {
            MainAccessPage ma = new MainAccessPage(this.Size);

            ma.Dock = DockStyle.Fill;
            ma.Font = this.Font;
            ma.Location = new Point(0, 0);
            ma.Margin = new Padding(8, 9, 8, 9);
            ma.Name = "Main Page";
            ma.TabIndex = 1;
            ma.setConfigurationFile(cnfFile);

            SuspendLayout();
            Controls.Clear();
            this.Controls.Add(ma);
            this.ResumeLayout();
        }

        /// <summary>
        /// Form closing message.
        /// </summary>
        /// <param name="sender">Object which sent the message.</param>
        /// <param name="e">Closing event arguments.</param>
        private void SimpleUIMainProgram_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!allowClose)
            {
                e.Cancel = true;
                return;
            }
            // Daemons are stopped first, then the configuration is saved, but only when it holds a
            // gateway.
            DaemonServer.stopAllDaemon();
            if (cnfFile != null && cnfFile.Gateways.Count > 0)
            {
                mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.saveUIConfigurationFile(cnfFile);
            }
        }

        /// <summary>
        /// Fires every 10000 ms. ScreenAlwaysOn keeps the screen on; otherwise sleep is blocked
        /// only while at least one service daemon is on.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (ConfigurationFile.ScreenAlwaysOn)
            {
                BackDaemonDimmer.PreventCloseScreen();
            }
            else
            {
                if (mivanor.jalrevo.uipages.simpleui.util.ConfigurationFile.isAnyServiceDaemonOn())
                {
                    BackDaemonDimmer.PreventSleep();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the enabled 10-second timer, makes the window borderless and maximized with no
        /// control box, and wires the FormClosing handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            this.timer1.Enabled = true;
            this.timer1.Interval = 10000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1082, 704);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 24F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(7, 9, 7, 9);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SimpleUIMainProgram";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SimpleUIMainProgram";
            this.WindowState = FormWindowState.Maximized;
            this.FormClosing += new FormClosingEventHandler(this.SimpleUIMainProgram_FormClosing);
            this.ResumeLayout(false);
        }



    }
}
