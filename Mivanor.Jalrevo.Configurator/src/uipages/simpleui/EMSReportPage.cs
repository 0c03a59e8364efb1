/*
 * Hosts five report sub-pages below a title bar and slides between them. setConfigurationFile
 * passes both configurations to every sub-page and, on its first call, shows a start page based on
 * uiFile.AdvEnergyManager.Enabled. The same flag decides which pages the title-bar button and the
 * title popup menu offer. showPageBut parks the chosen page at the right edge and starts the mover
 * timer; timer1_Tick slides it left, then swaps it in as currentPage, with doOnLeave and doOnFocus
 * calls on the pages involved. setConfigurationFile must run before any click, because the click
 * handlers read uiFile.
 */
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    public partial class EMSReportPage : UserControl, PageOptionInterface, UIChangable
    {
        /// <summary>
        /// Stays null until the first setConfigurationFile call, which uses that null to detect its
        /// first run.
        /// </summary>
        MivanorConfiguration cnfFile; 
        UIConfiguration uiFile;


        /// <summary>
        /// Each sub-page is created once and reused; the constructor adds all five to Controls as
        /// hidden.
        /// </summary>
        private EMSRegionStateSubPage subPageRegionState = new EMSRegionStateSubPage();
        private EMSEnergySubPage subPageGeneral1 = new EMSEnergySubPage();
        private EMSDetailSubPage subPageDetails = new EMSDetailSubPage();
        private EMSDailyStatisticSubPage subPageDailyReport = new EMSDailyStatisticSubPage();
        private EMSHourlyStatisticSubPage subPageHourlyReport = new EMSHourlyStatisticSubPage();
        /// <summary>
        /// currentPage is the page on display; nextPage is the page sliding in, and it is null when
        /// no slide is pending.
        /// </summary>
        Control currentPage, nextPage;
        /// <summary>
        /// Entries 0 to 4 match the five sub-pages in the order the title and menu code use. Entry
        /// 5 has no page, so selecting it does nothing.
        /// </summary>
        private String[] EMSOptions = {"Region State Report", "Luminaire Energy Charts", "Realtime Details Report", "Daily Usage Report", "Hourly Usage Report", "Raw Data Viewer"};
        /// <summary>
        /// Prefix of the title label; renewDisplayFace replaces it with the text from the
        /// display-language lookup.
        /// </summary>
        private String tmpTitle = "Luminaire Monitor - ";
        /// <summary>
        /// Options shown in the popup when the energy manager flag is off; it stays empty until
        /// setConfigurationFile runs.
        /// </summary>
        private String[] EMSOptionsOnList = { };
        /// <summary>
        /// Left position where a sliding page stops; showPageBut sets it to 0 before every slide.
        /// </summary>
        int maxLeft = 0;

        public EMSReportPage()
        {
            // Sub-pages stay hidden here; setConfigurationFile picks which one to show first.
            InitializeComponent();

            subPageRegionState.Visible = false;
            this.Controls.Add(subPageRegionState);

            subPageGeneral1.Visible = false;
            this.Controls.Add(subPageGeneral1);

            subPageDetails.Visible = false;
            this.Controls.Add(subPageDetails);

            subPageDailyReport.Visible = false;
            this.Controls.Add(subPageDailyReport);

            subPageHourlyReport.Visible = false;
            this.Controls.Add(subPageHourlyReport);

            renewDisplayFace();
        }

        public void renewDisplayFace()
        {
            // Text and colours are refreshed first, and every sub-page is refreshed after them.
            // The title is then rebuilt from the new tmpTitle and EMSOptions.
            DisplayLanguage.roundDisplayTextByTag(this);
            tmpTitle = DisplayLanguage.getDisplayText("P5_T1", tmpTitle);
            DisplayLanguage.setDisplayText(EMSOptions, "P5_T2");

            this.changeAppearance();

            subPageRegionState.renewDisplayFace();
            subPageGeneral1.renewDisplayFace();
            subPageDetails.renewDisplayFace();
            subPageDailyReport.renewDisplayFace();
            subPageHourlyReport.renewDisplayFace();

            // The title is chosen by object identity of currentPage. Before any page is shown, no
            // branch matches and the label keeps its designer text.
            if (currentPage == subPageRegionState)
            {
                label12.Text = tmpTitle + EMSOptions[0];
            }
            if (currentPage == subPageGeneral1)
            {
                label12.Text = tmpTitle + EMSOptions[1];
            }
            if (currentPage == subPageDetails)
            {
                label12.Text = tmpTitle + EMSOptions[2];
            }
            if (currentPage == subPageDailyReport)
            {
                label12.Text = tmpTitle + EMSOptions[3];
            }
            if (currentPage == subPageHourlyReport)
            {
                label12.Text = tmpTitle + EMSOptions[4];
            }
        }

        public bool isAllowedToChangePage()
        {
            // This page never blocks navigation away from itself.
            return true;
        }

        public void changeAppearance()
        {
            label12.ForeColor = ColorUtil.TextColor;

            this.button1.ForeColor = ColorUtil.TextColor;
            this.button1.FlatAppearance.MouseOverBackColor = ColorUtil.ButtonFlatOnOver;
            this.button1.FlatAppearance.MouseDownBackColor = ColorUtil.ButtonFlatOnDown;
            this.button1.FlatAppearance.BorderColor = ColorUtil.BackColor;
            // The arrow image is recoloured to the current text colour so it matches the theme.
            this.button1.BackgroundImage = ColorUtil.converStateImage(Properties.Resources.tbl_left_right, ColorUtil.TextColor);

            this.BackColor = ColorUtil.BackColor;

            subPageRegionState.changeAppearance();
            subPageGeneral1.changeAppearance();
            subPageDetails.changeAppearance();
            subPageDailyReport.changeAppearance();
            subPageHourlyReport.changeAppearance();
        }

        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            
            // Must be read before cnfFile is overwritten on the next line.
            bool isFirst = cnfFile == null;
            this.cnfFile = cfn; 
            this.uiFile = uif;

            subPageRegionState.setConfigurationFile(cfn, uif);
            subPageGeneral1.setConfigurationFile(cfn, uif);
            subPageDetails.setConfigurationFile(cfn, uif);
            subPageDailyReport.setConfigurationFile(cfn, uif);
            subPageHourlyReport.setConfigurationFile(cfn, uif);

            // With the flag off, only region state and details are listed, so popup indexes 0 and
            // 1 map to those two pages in onEMSOptionSelected_NOEMS.
            if (!this.uiFile.AdvEnergyManager.Enabled)
            {
                EMSOptionsOnList = new String[] { EMSOptions[0], EMSOptions[2] };

                // The start page is picked only on the first call; later calls keep whichever page
                // is showing, even if the flag has changed.
                if (isFirst)
                {
                    label12.Text = tmpTitle + EMSOptions[0];

                    subPageGeneral1.Visible = false;
                    subPageDetails.Visible = false;
                    subPageDailyReport.Visible = false;
                    subPageHourlyReport.Visible = false;

                    subPageRegionState.Visible = true;


                    this.button1.BackgroundImage = ColorUtil.converStateImage(Properties.Resources.tbl_left_right, ColorUtil.TextColor);

                    currentPage = subPageRegionState;
                    // Called directly to place the start page at left 0 below the title panel,
                    // with no slide; the handler ignores both arguments.
                    EMSReportPage_Resize(null, null);
                }

            }
            else 
            {
                EMSOptionsOnList = this.EMSOptions;

                if (isFirst)
                {
                    label12.Text = tmpTitle + EMSOptions[1];


                    subPageDetails.Visible = false;
                    subPageDailyReport.Visible = false;
                    subPageHourlyReport.Visible = false;
                    subPageRegionState.Visible = false;

                    subPageGeneral1.Visible = true;

                    this.button1.BackgroundImage = ColorUtil.converStateImage(Properties.Resources.tbl_left_right, ColorUtil.TextColor);

                    currentPage = subPageGeneral1;
                    EMSReportPage_Resize(null, null);

                }
            
            }
        }

        /// <summary>
        /// Focus and leave events go only to the page on display, not to one still sliding in.
        /// </summary>
        void PageOptionInterface.doOnFocus()
        {
            if (currentPage is PageOptionInterface)
            {
                ((PageOptionInterface)currentPage).doOnFocus();
            }
        }

        void PageOptionInterface.doOnLeave()
        {
            if (currentPage is PageOptionInterface)
            {
                ((PageOptionInterface)currentPage).doOnLeave();
            }
        }

        /// <summary>
        /// Flag off: toggles between region state and details. Flag on: cycles region state,
        /// energy, details, daily, hourly, then back to region state. The next page is worked out
        /// from currentPage, not nextPage. Example: region state is shown and energy is sliding in;
        /// a second click picks energy again, and showPageBut ignores it because it equals
        /// nextPage.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (!this.uiFile.AdvEnergyManager.Enabled)
            {
                if (subPageRegionState == this.currentPage)
                {
                        showPageBut(subPageDetails);
                }
                else
                {
                    showPageBut(subPageRegionState);
                }

            }
            else
            {
                if (subPageRegionState == this.currentPage)
                {
                    showPageBut(subPageGeneral1);
                }
                else if (subPageGeneral1 == this.currentPage)
                {
                    showPageBut(subPageDetails);
                }
                else if (subPageDetails == this.currentPage)
                {
                    showPageBut(subPageDailyReport);
                }
                else if (subPageDailyReport == this.currentPage)
                {
                    showPageBut(subPageHourlyReport);
                }
                else
                {
                    showPageBut(subPageRegionState);
                }

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Shares this lock with showPageBut, so a tick never sees nextPage half replaced.
            lock (this)
            {
                // Nothing to slide, so the timer stops itself.
                if (nextPage == null)
                {
                    mover.Enabled = false;
                    return;
                }

                int newLeft = nextPage.Left;

                // Arrival takes one extra tick after the final move. Only then is the old page
                // hidden, sent doOnLeave, and replaced, and the new page is sent doOnFocus.
                if (newLeft == maxLeft)
                {
                    mover.Enabled = false;

                    if (currentPage != null) currentPage.Visible = false;
                    if (currentPage is PageOptionInterface)
                    {
                        ((PageOptionInterface) currentPage).doOnLeave();
                    }

                    currentPage = nextPage;
                    nextPage = null;

                    if (currentPage is PageOptionInterface)
                    {
                        ((PageOptionInterface)currentPage).doOnFocus();
                    }

                    return;
                }

                // Moves 100 pixels per tick, clamped at maxLeft. Example with width 997: 897, 797,
                // up to 97 after nine ticks; the tenth gives -3, clamped to 0; the eleventh tick
                // detects arrival.
                newLeft = newLeft - 100;
                if (newLeft < maxLeft)
                {
                    newLeft = maxLeft;
                }

                // Position and size are set again on every tick, so a resize during the slide is
                // followed.
                nextPage.Top = panel4.Height;
                nextPage.Left = newLeft;
                nextPage.Size = new Size(this.Width, this.Height - panel4.Height);
            }
        }



        private void showPageBut(UserControl pge)
        {
            lock (this)
            {
                // Target is already shown: any page sliding in is hidden and the timer stops, so
                // the slide is cancelled.
                if (pge == currentPage)
                {
                    if (nextPage != null) nextPage.Visible = false;
                    mover.Enabled = false;
                    return;
                }

                // Already sliding towards this page, so the slide in progress continues unchanged.
                if (pge == nextPage)
                {
                    return;
                }

                // A different page was sliding in; it is hidden and the new target starts again
                // from the right edge.
                if (nextPage != null) nextPage.Visible = false;

                // Docking is cleared so that the Left and Top values set during the slide take
                // effect.
                subPageDetails.Dock = DockStyle.None;
                subPageGeneral1.Dock = DockStyle.None;
                subPageDailyReport.Dock = DockStyle.None;
                subPageHourlyReport.Dock = DockStyle.None;

                maxLeft = 0;

                nextPage = pge;

                // Starts just past the right edge; BringToFront makes it cover the current page
                // while it slides over it.
                nextPage.Left = this.Width;
                nextPage.Visible = true;
                nextPage.BringToFront();
                nextPage.Size = new Size(this.Width, this.Height - panel4.Height);

                // The target gets the stored configuration again before it appears.
                if (pge is PageOptionInterface)
                {
                    ((PageOptionInterface)pge).setConfigurationFile(cnfFile, uiFile);
                }

                // The title changes at once, before the slide ends.
                if (pge == subPageRegionState)
                {
                    label12.Text = tmpTitle + EMSOptions[0];
                }
                if (pge == subPageGeneral1)
                {
                    label12.Text = tmpTitle + EMSOptions[1];
                }
                if (pge == subPageDetails)
                {
                    label12.Text = tmpTitle + EMSOptions[2];
                }
                if (pge == subPageDailyReport)
                {
                    label12.Text = tmpTitle + EMSOptions[3];
                }
                if (pge == subPageHourlyReport)
                {
                    label12.Text = tmpTitle + EMSOptions[4];
                }

                // Starting the timer is the last step; the page swap and the focus calls happen in
                // timer1_Tick.
                mover.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the shown page filling the area below the title panel; a sliding page is resized
        /// by timer1_Tick instead.
        /// </summary>
        private void EMSReportPage_Resize(object sender, EventArgs e)
        {
            if (currentPage != null)
            {
                currentPage.Left = 0;
                currentPage.Top = panel4.Height;
                currentPage.Size = new Size(this.Width, this.Height - panel4.Height);
            }
        }

        private void label12_Click(object sender, EventArgs e)
        {
            // The list and the callback both follow the flag: a two-entry list with
            // onEMSOptionSelected_NOEMS when it is off, and all EMSOptions with
            // onEMSOptionSelected when it is on.
            if (!this.uiFile.AdvEnergyManager.Enabled)
            {
                MenuStripPopupForm.showDiaglogMessage((Control)sender, EMSOptionsOnList, onEMSOptionSelected_NOEMS, this.label12.Width / 2);
            }
            else
            {
                MenuStripPopupForm.showDiaglogMessage((Control)sender, EMSOptions, onEMSOptionSelected, this.label12.Width / 2);
            }

        }

        /// <summary>
        /// Indexes refer to EMSOptionsOnList: 0 is region state and 1 is details; any other index
        /// is ignored.
        /// </summary>
        private void onEMSOptionSelected_NOEMS(Control sender, object selectedObject, int selectedIndex)
        {
            if (selectedIndex == 0)
            {
                if (this.subPageRegionState != this.currentPage)
                {
                    this.showPageBut(subPageRegionState);
                }
            }
            if (selectedIndex == 1)
            {
                if (this.subPageDetails != this.currentPage)
                {
                    this.showPageBut(subPageDetails);
                }
            }
        }

        private void onEMSOptionSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // Returns at once when the flag is off, because the indexes would not match the
            // two-entry list.
            if (!this.uiFile.AdvEnergyManager.Enabled)
            {
                return;
            }

            // Each branch skips the page already shown; showPageBut would stop any slide in
            // progress if it were given that page.
            if (selectedIndex == 0)
            {
                if (this.subPageRegionState != this.currentPage)
                {
                    this.showPageBut(subPageRegionState);
                }
            }
            if (selectedIndex == 1)
            {
                if (this.subPageGeneral1 != this.currentPage)
                {
                    this.showPageBut(subPageGeneral1);
                }
            }
            if (selectedIndex == 2)
            {
                if (this.subPageDetails != this.currentPage)
                {
                    this.showPageBut(subPageDetails);
                }
            }
            if (selectedIndex == 3)
            {
                if (this.subPageDailyReport != this.currentPage)
                {
                    this.showPageBut(subPageDailyReport);
                }
            }
            if (selectedIndex == 4)
            {
                if (this.subPageHourlyReport != this.currentPage)
                {
                    this.showPageBut(subPageHourlyReport);
                }
            }
        }
    }
}
