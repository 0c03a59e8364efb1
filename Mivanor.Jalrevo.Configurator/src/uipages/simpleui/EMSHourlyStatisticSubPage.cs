/*
 * Implements a page that charts hourly statistics for lighting gear over a user-chosen date range.
 * Six digit labels hold the from and to year, month and day; the mouse wheel or a pick list
 * changes them through onRangeChange, which clamps the dates and calls runAgain. runAgain records
 * the gear list and dates under lock(this) and starts one background thread; that thread fetches
 * EMS records, summarizes them per hour, and marshals the result back with Invoke to redrawChart.
 * Menu toggles either only redraw, when they change what is drawn, or call runAgain, when they
 * change the analysis input.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.msgbox;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{

    public partial class EMSHourlyStatisticSubPage : UserControl, PageOptionInterface
    {
        /// <summary>
        /// Set by setConfigurationFile; while it is null, the next setConfigurationFile call runs
        /// the full first-time setup.
        /// </summary>
        private MivanorConfiguration cnfFile = null;
        private UIConfiguration uiFile = null;
        /// <summary>
        /// Indexes 0 to 2 are the from year, month and day, and 3 to 5 are the to year, month and
        /// day; each label's Tag is set to this index.
        /// </summary>
        private Label[] digitList;
        /// <summary>
        /// Mirrors digitList by index; only the first six entries are read or written by the loops
        /// and by runAgain.
        /// </summary>
        private int[] digitValues;
        private int[] digitStartPos;
        /// <summary>
        /// Both are read by the worker thread, so runAgain copies them from digitValues inside
        /// lock(this).
        /// </summary>
        DateTime timeFrom, timeEnd;
        /// <summary>
        /// The single analysis thread, or null when none is running; the thread clears it itself
        /// when it exits.
        /// </summary>
        Thread actRunner = null;
        /// <summary>
        /// The pending analysis request. runAgain sets it and the worker takes it and sets it back
        /// to null, so requests made while an analysis runs collapse into the latest one.
        /// </summary>
        DALI102Gear[] gearRunner = null;
        UICnfRegion selectedRegion = null;
        /// <summary>
        /// Created on first use by label1_MouseClick and kept only to measure text widths.
        /// </summary>
        Graphics measure = null;
        public EMSHourlyStatisticSubPage()
        {
            InitializeComponent();
            digitList = new Label[] { digitA0, digitA1, digitA2, digitA3, digitA4, digitA5 };
            digitStartPos = new int[digitList.Length];
            // The default range is the last 30 days, ending now.
            timeEnd = DateTime.Now;
            timeFrom = timeEnd.Subtract(TimeSpan.FromDays(30));
            // The values are laid out in digitList index order, so updateViewList and
            // onRangeChange can copy them by position.
            digitValues = new int[] { timeFrom.Year, timeFrom.Month, timeFrom.Day, //開啟
                timeEnd.Year, timeEnd.Month, timeEnd.Day, 0, 0 //關閉
            };
            // Each Tag is replaced with its int index, which the click and wheel handlers check
            // for before acting.
            for (int a = 0; a < digitList.Length; a++)
            {
                digitList[a].Tag = a;
                digitList[a].MouseWheel += onMouseWheelEvent;
                digitList[a].Click += onDigitClickEvent;
            }
            disOpt1.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt2.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt3.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt4.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt5.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());

            disItems.Add(1);
            disItems.Add(6);
            disItems.Add(26);
            renewDisplayFace();
        }
        /// <summary>
        /// Applies localized text and then reapplies the colors. The fields tmpStr1 and tmpStr2 are
        /// updated here and are later used to build the breadcrumb in label1 and the "All" menu
        /// entries.
        /// </summary>
        public void renewDisplayFace()
        {
            DisplayLanguage.roundDisplayTextByTag(this);
            tmpStr1 = DisplayLanguage.getDisplayText("P5_T3", tmpStr1);
            tmpStr2 = DisplayLanguage.getDisplayText("P5_T4", tmpStr2);
            DisplayLanguage.setDisplayText(disOpt1, "P5_T8");
            DisplayLanguage.setDisplayText(disOpt2, "P5_T9");
            DisplayLanguage.setDisplayText(disOpt3, "P5_T10");
            DisplayLanguage.setDisplayText(disOpt4, "P5_T11");
            DisplayLanguage.setDisplayText(disOpt5, "P5_T12");
            // The day names are one string of seven parts separated by ';', Monday first and
            // Sunday last. Any other count leaves the designer text as it is.
            string tmpStr = DisplayLanguage.getDisplayText("P5_T13", "");
            if (tmpStr != null && tmpStr.Length > 0)
            {
                string[] wdsList = tmpStr.Split(';');
                if (wdsList.Length == 7)
                {
                    weekDF1.Text = wdsList[0];
                    weekDF2.Text = wdsList[1];
                    weekDF3.Text = wdsList[2];
                    weekDF4.Text = wdsList[3];
                    weekDF5.Text = wdsList[4];
                    weekDF6.Text = wdsList[5];
                    weekDF0.Text = wdsList[6];
                }
            }
            labelA1.Text = DisplayLanguage.getDisplayText("P5_T14", labelA1.Text);
            labelA2.Text = DisplayLanguage.getDisplayText("P5_T15", labelA2.Text);
            labelA3.Text = DisplayLanguage.getDisplayText("P5_T16", labelA3.Text);
            labelA4.Text = DisplayLanguage.getDisplayText("P5_T17", labelA4.Text);
            labelA5.Text = DisplayLanguage.getDisplayText("P5_T18", labelA5.Text);
            changeAppearance();
        }
        /// <summary>
        /// Opens a pick list for the clicked digit. When an entry is chosen, the matching
        /// onDigitNSelected turns the chosen index into a relative step for onRangeChange.
        /// </summary>
        private void onDigitClickEvent(object sender, EventArgs e)
        {
            if (sender == null || !(sender is Control) || !(((Control)sender).Tag is int))
            {
                return;
            }
            int tag = (int)((Control)sender).Tag;
            if (tag == 0 || tag == 3)
            {
                // There are 12 years, newest first, starting at next year. With a current year of
                // 2024 the list runs "2025" down to "2014".
                string[] tmpYears = new string[12];
                int year = DateTime.Now.Year + 1;
                for (int a = 0; a < 12; a++)
                {
                    tmpYears[a] = (year - a).ToString();
                }
                if (tag == 0)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpYears, onDigit0Selected, digitA0.Width * 2, -1);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpYears, onDigit3Selected, digitA0.Width * 2, -1);
                }
            }
            if (tag == 1 || tag == 4)
            {

                // Entry a is month a+1, so a chosen index maps to a month by adding 1.
                string[] tmpMonth = new string[12];
                for (int a = 0; a < 12; a++)
                {
                    tmpMonth[a] = ConfigurationFile.MonthShortString[a] + " (" + ((a + 1)).ToString() + ")";
                }
                if (tag == 1)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpMonth, onDigit1Selected, digitA0.Width * 2, -1);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpMonth, onDigit4Selected, digitA0.Width * 2, -1);
                }
            }
            if (tag == 2 || tag == 5)
            {
                // There are always 31 entries, whatever month is shown.
                string[] tmpDays = new string[31];
                for (int a = 0; a < 31; a++)
                {
                    tmpDays[a] = ((a + 1)).ToString();
                }
                if (tag == 2)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpDays, onDigit2Selected, digitA1.Width * 2, -1);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, tmpDays, onDigit5Selected, digitA1.Width * 2, -1);
                }
            }
        }

        /// <summary>
        /// The offset is taken from the current day. For example, if timeEnd.Day is 15 and index 19
        /// (day 20) is picked, the offset is 19 - 15 + 1 = 5, and AddDays(5) gives day 20. Because
        /// the offset is added as days, a day past the end of the month carries into the next
        /// month.
        /// </summary>
        private void onDigit5Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = selectedIndex - timeEnd.Day + 1;
            onRangeChange(5, timeOff);
        }

        private void onDigit2Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = selectedIndex - timeFrom.Day + 1;
            onRangeChange(2, timeOff);
        }

        /// <summary>
        /// For example, if timeEnd is in month 3 and index 6 (month 7) is picked, the offset is 6 -
        /// 3 + 1 = 4, and AddMonths(4) gives July.
        /// </summary>
        private void onDigit4Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = selectedIndex - timeEnd.Month + 1;
            onRangeChange(4, timeOff);
        }

        private void onDigit1Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = selectedIndex - timeFrom.Month + 1;
            onRangeChange(1, timeOff);
        }

        /// <summary>
        /// The list starts at next year, so index i is year Now.Year+1-i. For example, with a
        /// current year of 2024, timeEnd in 2024, and index 3 ("2022") picked, the offset is 2025 -
        /// 2024 - 3 = -2.
        /// </summary>
        private void onDigit3Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = DateTime.Now.Year + 1 - timeEnd.Year - selectedIndex;
            onRangeChange(3, timeOff);
        }

        private void onDigit0Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int timeOff = DateTime.Now.Year + 1 - timeFrom.Year - selectedIndex;
            onRangeChange(0, timeOff);
        }
        /// <summary>
        /// Queues an analysis of the current range and gears. Everything the worker reads is
        /// swapped in under lock(this). A thread is started only when none is running; otherwise
        /// the running loop picks up the new gearRunner on its next pass.
        /// </summary>
        private void runAgain()
        {
            lock (this)
            {
                // The dates are rebuilt from digitValues, so any time of day is dropped and each
                // range starts at midnight.
                timeFrom = new DateTime(digitValues[0], digitValues[1], digitValues[2]);
                timeEnd = new DateTime(digitValues[3], digitValues[4], digitValues[5]);
                // This copies the list, so later edits to gears by the UI thread do not reach a
                // request that is already queued.
                gearRunner = gears.ToArray();
                if (actRunner == null)
                {
                    actRunner = new Thread(analysisRunner);
                    actRunner.Start();
                }
            }
        }
        /// <summary>
        /// Worker loop. Each pass takes the pending request and clears it under the lock, then runs
        /// the analysis outside the lock so the UI can queue new requests meanwhile. The loop ends
        /// when nothing is pending.
        /// </summary>
        private void analysisRunner()
        {
            try
            {
                while (true)
                {
                    DALI102Gear[] tmpGears;
                    DateTime tarTimeFrom;
                    DateTime tarTimeEnd;
                    lock (this)
                    {
                        // The thread clears actRunner inside the same lock that runAgain uses, so
                        // a request queued just now either is seen by this loop or starts a new
                        // thread.
                        if (gearRunner == null)
                        {
                            actRunner = null;
                            break;
                        }
                        tmpGears = gearRunner;
                        tarTimeFrom = timeFrom;
                        tarTimeEnd = timeEnd;
                        gearRunner = null;
                    }
                    DailySummarizedParameters myParams = new DailySummarizedParameters();
                    myParams.gears = tmpGears;
                    myParams.from = tarTimeFrom;
                    myParams.to = tarTimeEnd;
                    // These are hour buckets 0 to 24 with a limit of 24 records, one per hour of
                    // the day, matching maxDisplay in redrawChart.
                    myParams.hourFrom = 0;
                    myParams.hourTo = 24;
                    myParams.maxRecords = 24;
                    myParams.maxProcessRecord = 32400;
                    myParams.DisableFilter = drawerAttributes.AnalysisDisableFilter;
                    // The day-of-week filter is copied value by value into the parameters object.
                    for (int a = 0; a < myParams.DayOfWeeks.Length; a++)
                    {
                        myParams.DayOfWeeks[a] = DayOfWeeks[a];
                    }
                    EMSRecordEnumeration myEmsRecordEnu = EMSDaemon.ems.getLastRecordsOfGears(tmpGears, tarTimeFrom, tarTimeEnd);
                    List<EMSSummaryData> mySD = EMSSummaryData.analysisEMSHourlyUsageRecords(myParams, myEmsRecordEnu);
                    // The analysis result is handed to the UI thread, because lastAnaData and the
                    // picture box are used there.
                    this.Invoke(new Action(() =>
                    {
                        this.lastAnaData = mySD;
                        redrawChart();
                    }));
                }
            }
            catch (Exception e)
            {
                // When an exception stops the loop, actRunner is cleared so the next runAgain can
                // start a fresh thread.
                actRunner = null;
            }
        }
        /// <summary>
        /// Draws lastAnaData into a new bitmap the size of the picture box, using the currently
        /// selected lines in disItems and the option flags already stored in drawerAttributes. It
        /// does not run a new analysis.
        /// </summary>
        private void redrawChart()
        {
            Bitmap theImage = new Bitmap(this.anaCharts.Width, this.anaCharts.Height);
            drawerAttributes.anas = lastAnaData;
            drawerAttributes.maxDisplay = 24;
            drawerAttributes.disLines = disItems.ToArray();
            drawerAttributes.HourChart = true;
            drawerAttributes.allChartWidth = anaCharts.Width;
            drawerAttributes.allChartHeight = anaCharts.Height;
            drawerAttributes.leftMargin = 100;
            drawerAttributes.rightMargin = 64;
            drawerAttributes.topMargin = 4;
            drawerAttributes.bottomMargin = 32;
            ChartDrawer.drawDailyAnalysis(theImage, drawerAttributes);
            anaCharts.Image = theImage;
        }
        private void onMouseWheelEvent(object sender, MouseEventArgs e)
        {
            if (sender == null || !(sender is Control) || !(((Control)sender).Tag is int))
            {
                return;
            }
            int tginx = (int)((Control)sender).Tag;
            // One standard wheel notch is 120, which gives a step of 1; a delta below 100 in size
            // gives 0. For example, -240 gives -2.
            int tks = e.Delta / 100;
            onRangeChange(tginx, tks);
        }

        /// <summary>
        /// Moves one date part by tks steps. Index 0 to 2 moves timeFrom and 3 to 5 moves timeEnd.
        /// The year is clamped between Now.Year-10 and Now.Year+1 by jumping to a fixed date in the
        /// boundary year. The other end of the range is then moved so that timeFrom never exceeds
        /// timeEnd. Finally the digits are refreshed and a new analysis is queued.
        /// </summary>
        private void onRangeChange(int tginx, int tks)
        {
            if (tginx >= 0 && tginx <= 2)
            {
                if (tginx == 0)
                {
                    timeFrom = timeFrom.AddYears(tks);
                    if (timeFrom.Year > DateTime.Now.Year + 1)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeFrom.Year < DateTime.Now.Year - 10)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                if (tginx == 1)
                {
                    timeFrom = timeFrom.AddMonths(tks);
                    if (timeFrom.Year > DateTime.Now.Year + 1)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeFrom.Year < DateTime.Now.Year - 10)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                if (tginx == 2)
                {
                    timeFrom = timeFrom.AddDays(tks);
                    if (timeFrom.Year > DateTime.Now.Year + 1)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeFrom.Year < DateTime.Now.Year - 10)
                    {
                        timeFrom = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                // If timeFrom passed timeEnd, timeEnd is pulled forward to timeFrom, so the range
                // becomes a single day instead of being reversed.
                if (timeEnd < timeFrom)
                {
                    timeEnd = timeFrom;
                }
            }
            if (tginx >= 3 && tginx <= 5)
            {
                if (tginx == 3)
                {
                    timeEnd = timeEnd.AddYears(tks);
                    if (timeEnd.Year > DateTime.Now.Year + 1)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeEnd.Year < DateTime.Now.Year - 10)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                if (tginx == 4)
                {
                    timeEnd = timeEnd.AddMonths(tks);
                    if (timeEnd.Year > DateTime.Now.Year + 1)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeEnd.Year < DateTime.Now.Year - 10)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                if (tginx == 5)
                {
                    timeEnd = timeEnd.AddDays(tks);
                    if (timeEnd.Year > DateTime.Now.Year + 1)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year + 1, 12, 31);
                    }
                    else if (timeEnd.Year < DateTime.Now.Year - 10)
                    {
                        timeEnd = new DateTime(DateTime.Now.Year - 10, 1, 11);
                    }
                }
                // If timeEnd went before timeFrom, timeFrom is pulled back to timeEnd.
                if (timeFrom > timeEnd)
                {
                    timeFrom = timeEnd;
                }
            }
            // The digits are written back from the clamped dates, so they show the values that
            // were actually applied and not the raw step.
            digitValues[0] = timeFrom.Year;
            digitValues[1] = timeFrom.Month;
            digitValues[2] = timeFrom.Day;
            digitValues[3] = timeEnd.Year;
            digitValues[4] = timeEnd.Month;
            digitValues[5] = timeEnd.Day;
            for (int a = 0; a < digitList.Length; a++)
            {
                digitList[a].Text = digitValues[a].ToString();
            }
            runAgain();
        }
        #region Dispaly Apeareance

        public void changeAppearance()
        {
            ColorUtil.updateControlColors(this);
            // label3 is the thin dash between the from and to digits, so it takes the text color
            // as its background.
            label3.BackColor = ColorUtil.TextColor;
            ColorUtil.updateMenus(disOpt1);
            disOpt1.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt2);
            disOpt2.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt3);
            disOpt3.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt4);
            disOpt4.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt5);
            disOpt5.ShowImageMargin = true;
            foreach (Label tmpL in digitList)
            {
                tmpL.ForeColor = ColorUtil.TextColor;
            }
        }
        #endregion
        #region Data Control
        /// <summary>
        /// The first call, when cnfFile is still null, sets up the page. It fills the digits, lays
        /// out the page, selects all regions, builds the region menu, and starts an analysis. Later
        /// calls only redraw. The order matters because setSelectedRegion reads uiFile, which is
        /// assigned just before.
        /// </summary>
        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            bool firstTime = cnfFile == null;
            cnfFile = cfn;
            uiFile = uif;
            if (firstTime)
            {
                updateViewList();
                EMSDailyStatisticSubPage_Resize(null, null);
                setSelectedRegion(null);
                updateRegionList();
                runAgain();
            }
            else
            {
                redrawChart();
            }
        }
        /// <summary>
        /// Entry 0 is the "All" text and region i is at entry i+1, which is why onRegionSelected
        /// subtracts 1.
        /// </summary>
        public void updateRegionList()
        {
            regionOps.Clear();
            regionOps.Add(tmpStr2);
            for (int a = 0; a < uiFile.Regions.Count; a++)
            {
                regionOps.Add(uiFile.Regions[a].Name);
            }
        }
        /// <summary>
        /// Entry 0 is "All". The remaining entries are only those region members that have
        /// DALI_DATA, in the same order that onDeviceSelected rebuilds, so the indexes line up.
        /// </summary>
        public void updateDeviceList()
        {
            gearOps.Clear();
            gearOps.Add(tmpStr2);
            if (selectedRegion != null)
            {
                for (int a = 0; a < selectedRegion.MemberUIs.Count; a++)
                {
                    if (selectedRegion.MemberUIs[a].UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                    {
                        gearOps.Add(selectedRegion.MemberUIs[a].MemberGear.DisplayName);
                    }
                }
            }
        }
        /// <summary>
        /// Null means every region. The gear list is rebuilt from all DALI_DATA members of all
        /// regions, or of the one region, and the breadcrumb text in label1 is updated to match.
        /// </summary>
        private void setSelectedRegion(UICnfRegion regs)
        {
            selectedRegion = regs;
            if (selectedRegion == null)
            {
                label1.Text = tmpStr1 + " > " + tmpStr2;
                // For the all-regions case the gears are gathered outside the lock, so the lock is
                // held only for the swap.
                List<DALI102Gear> tmpGList = new List<DALI102Gear>();
                foreach (UICnfRegion uir in uiFile.Regions)
                {
                    foreach (UICnfDeviceAccessParameter uic in uir.MemberUIs)
                    {
                        if (uic.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            tmpGList.Add(uic.MemberGear);
                        }
                    }
                }
                lock (this)
                {
                    gears.Clear();
                    gears.AddRange(tmpGList);
                }
            }
            else
            {
                label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + tmpStr2;
                lock (this)
                {
                    gears.Clear();
                    foreach (UICnfDeviceAccessParameter uic in selectedRegion.MemberUIs)
                    {
                        if (uic.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            gears.Add(uic.MemberGear);
                        }
                    }
                }
            }
            updateDeviceList();
            updateViewList();
        }
        public void doOnFocus()
        {
        }
        /// <summary>
        /// These are the chart line ids currently shown, taken from the Tag numbers of the menu
        /// items.
        /// </summary>
        private List<int> disItems = new List<int>();
        /// <summary>
        /// This object is shared by redrawChart and the worker, which reads AnalysisDisableFilter
        /// from it.
        /// </summary>
        private ChartDrawerAttributes drawerAttributes = new ChartDrawerAttributes();
        /// <summary>
        /// This is the gear selection edited by the UI thread under lock(this); runAgain copies it
        /// for the worker.
        /// </summary>
        private List<DALI102Gear> gears = new List<DALI102Gear>();
        private List<EMSSummaryData> lastAnaData = new List<EMSSummaryData>();
        /// <summary>
        /// Index 0 is Sunday through index 6 Saturday, matching the weekDF check box Tags; all days
        /// start selected.
        /// </summary>
        private bool[] DayOfWeeks = new bool[] { true, true, true, true, true, true, true };
        private List<string> regionOps = new List<string>();
        private List<string> gearOps = new List<string>();
        /// <summary>
        /// These are the breadcrumb prefix and the "All" label, replaced by localized text in
        /// renewDisplayFace.
        /// </summary>
        private string tmpStr1 = "Region";
        private string tmpStr2 = "All";

        /// <summary>
        /// Opens the option menu that belongs to the clicked bottom label. The negative height
        /// offset places the menu above the label, since opPanel is docked at the bottom.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            if (sender == labelA1)
            {
                Point tmpPoint = new Point(0, 0 - disOpt1.Height);
                disOpt1.Show(labelA1, tmpPoint);
            }
            if (sender == labelA2)
            {
                Point tmpPoint = new Point(0, 0 - disOpt2.Height);
                disOpt2.Show(labelA2, tmpPoint);
            }
            if (sender == labelA3)
            {
                Point tmpPoint = new Point(0, 0 - disOpt3.Height);
                disOpt3.Show(labelA3, tmpPoint);
            }
            if (sender == labelA4)
            {
                Point tmpPoint = new Point(0, 0 - disOpt4.Height);
                disOpt4.Show(labelA4, tmpPoint);
            }
            if (sender == labelA5)
            {
                Point tmpPoint = new Point(0, 0 - disOpt5.Height);
                disOpt5.Show(labelA5, tmpPoint);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles one chart line. The item's Tag is its line id in disItems. Items with no Tag,
        /// such as the luminaire temperature entries, return before toggling. Only a redraw
        /// follows, because the line choice affects drawing and not the analysis.
        /// </summary>
        private void anaOption1_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem tmpMSI = (ToolStripMenuItem)sender;
            if (tmpMSI.Tag == null)
            {
                return;
            }
            tmpMSI.Checked = !tmpMSI.Checked;
            int tmpTag;
            if (!int.TryParse(tmpMSI.Tag.ToString(), out tmpTag))
            {
                return;
            }
            if (tmpMSI.Checked)
            {
                if (!disItems.Contains(tmpTag))
                {
                    disItems.Add(tmpTag);
                }
            }
            else
            {
                if (disItems.Contains(tmpTag))
                {
                    disItems.Remove(tmpTag);
                }
            }
            redrawChart();
        }

        /// <summary>
        /// Cancelling the close on an item click keeps the menu open, so several lines can be
        /// toggled in a row.
        /// </summary>
        private void displayOptions_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem tmpMSI = (ToolStripMenuItem)sender;
            tmpMSI.Checked = !tmpMSI.Checked;
            drawerAttributes.AutoChangeRange = tmpMSI.Checked;
            redrawChart();
        }

        /// <summary>
        /// The filter flag is an analysis input read by the worker, so this queues a new analysis
        /// instead of just redrawing.
        /// </summary>
        private void disableFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem tmpMSI = (ToolStripMenuItem)sender;
            tmpMSI.Checked = !tmpMSI.Checked;
            drawerAttributes.AnalysisDisableFilter = tmpMSI.Checked;
            runAgain();
        }

        private void showCO2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem tmpMSI = (ToolStripMenuItem)sender;
            tmpMSI.Checked = !tmpMSI.Checked;
            drawerAttributes.ShowCO2 = tmpMSI.Checked;
            redrawChart();
        }

        /// <summary>
        /// Places mainDisplay just below label1 and stretches it to the bottom of the page. It is
        /// centered horizontally when the page is wider than mainDisplay, and set to the left edge
        /// otherwise.
        /// </summary>
        private void EMSDailyStatisticSubPage_Resize(object sender, EventArgs e)
        {
            mainDisplay.Top = label1.Top + label1.Height + label1.Margin.Bottom + mainDisplay.Margin.Top;
            mainDisplay.Height = Height - mainDisplay.Top - 1;
            if (Width > mainDisplay.Width)
            {
                mainDisplay.Left = (Width - mainDisplay.Width) / 2;
            }
            else
            {
                mainDisplay.Left = 0;
            }
        }

        /// <summary>
        /// This runs on CheckedChanged of every day check box. The Tag (0 = Sun … 6 = Sat) selects
        /// the DayOfWeeks entry, and the change queues a new analysis. Out-of-range tags skip the
        /// update but still queue one.
        /// </summary>
        private void weekDF1_Click(object sender, EventArgs e)
        {
            if (sender == null || !(sender is CheckBox))
            {
                return;
            }
            CheckBox tmpCB = (CheckBox)sender;
            if (tmpCB.Tag == null)
            {
                return;
            }
            int tmpTag;
            if (!int.TryParse(tmpCB.Tag.ToString(), out tmpTag))
            {
                return;
            }
            if (tmpTag < DayOfWeeks.Length && tmpTag >= 0)
            {
                DayOfWeeks[tmpTag] = tmpCB.Checked;
            }
            runAgain();
        }

        /// <summary>
        /// Decides which part of the breadcrumb was clicked by measuring the text up to the device
        /// part. A click left of that width, or any click when no region is selected, opens the
        /// region list; a click further right opens the device list.
        /// </summary>
        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            if (measure == null)
            {
                Image tmpI = new Bitmap(1, 1);
                measure = Graphics.FromImage(tmpI);
            }
            string regionStr = ((selectedRegion == null) ? tmpStr2 : selectedRegion.Name);
            SizeF tmpSize = measure.MeasureString(tmpStr1 + " > " + regionStr + " > ", label1.Font);
            if (selectedRegion == null || e.X < tmpSize.Width)
            {
                MenuStripPopupForm.showDiaglogMessage(label1, regionOps.ToArray(), onRegionSelected, label1.Width / 2, -1);
            }
            else
            {
                // The device list is shown only when it has at least one device besides the "All"
                // entry.
                if (gearOps.Count > 1)
                {
                    MenuStripPopupForm.showDiaglogMessage(label1, (int)tmpSize.Width, gearOps.ToArray(), onDeviceSelected, label1.Width / 2, -1);
                }
            }
        }

        /// <summary>
        /// Index 0 ("All"), or any index outside the region's DALI_DATA members, selects every such
        /// member. Otherwise only the chosen gear is analyzed.
        /// </summary>
        private void onDeviceSelected(Control sender, object selectedObject, int selectedIndex)
        {
            int tmpIndex = selectedIndex - 1;
            if (selectedRegion != null)
            {
                List<UICnfDeviceAccessParameter> emsUIs = new List<UICnfDeviceAccessParameter>();
                foreach (UICnfDeviceAccessParameter uc in selectedRegion.MemberUIs)
                {
                    if (uc.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                    {
                        emsUIs.Add(uc);
                    }
                }
                if (tmpIndex < 0 || tmpIndex >= emsUIs.Count)
                {
                    lock (this)
                    {
                        gears.Clear();
                        foreach (UICnfDeviceAccessParameter uc in emsUIs)
                        {
                            gears.Add(uc.MemberGear);
                        }
                    }
                    label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + tmpStr2;
                }
                else
                {
                    lock (this)
                    {
                        gears.Clear();
                        gears.Add(emsUIs[tmpIndex].MemberGear);
                    }
                    label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + emsUIs[tmpIndex].MemberGear.DisplayName;
                }
            }
            runAgain();
        }

        /// <summary>
        /// Index 0, or any index out of range, or a missing configuration, falls back to all
        /// regions.
        /// </summary>
        private void onRegionSelected(Control sender, object selectedObject, int selectedIndex)
        {
            int tmpIndex = selectedIndex - 1;
            if (uiFile == null || uiFile.Regions == null || tmpIndex < 0 || tmpIndex >= uiFile.Regions.Count)
            {
                setSelectedRegion(null);
            }
            else
            {
                setSelectedRegion(uiFile.Regions[tmpIndex]);
            }
            runAgain();
        }

        /// <summary>
        /// Stacking is only a drawing option, so a redraw is enough here.
        /// </summary>
        private void  pileupPowerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem tmpMSI = (ToolStripMenuItem)sender;
            tmpMSI.Checked = !tmpMSI.Checked;
            drawerAttributes.PileUpPower = tmpMSI.Checked;
            redrawChart();
        }

        public void doOnLeave()
        {

        }

        /// <summary>
        /// Copies digitValues into the six digit labels without changing the dates.
        /// </summary>
        private void updateViewList()
        {
            for (int a = 0; a < digitList.Length; a++)
            {
                digitList[a].Text = digitValues[a].ToString();
            }
        }
        #endregion

    }
}
