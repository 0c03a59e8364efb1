/*
 * Lets the user pick a start and end date, an hour window and a set of DALI gears, then fetches
 * their EMS records and draws a daily summary chart. Eight digit labels edit the range through
 * click popups or the mouse wheel, and every edit goes through onRangeChange, which clamps the
 * values, refreshes the digits and calls runAgain. runAgain records a pending request under
 * lock(this) and starts at most one background thread. That thread loops: it fetches records
 * through EMSDaemon, analyses them and hands the result to the UI thread with Invoke for
 * redrawChart. The breadcrumb label1 picks a region or device and rebuilds the gears list, while
 * the bottom menus toggle measure ids in disItems or flags in drawerAttributes. The first
 * setConfigurationFile call fills the gear list from uiFile and starts the first analysis.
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
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// Dashboard page for daily EMS statistics: picks a date range, an hour window and a region or
    /// device, runs the analysis on a background thread, and draws the result into anaCharts.
    /// </summary>
    public class EMSDailyStatisticSubPage : UserControl, PageOptionInterface
    {
        #region Local Variables
        //dali interface elements.
        private MivanorConfiguration cnfFile;
        /// <summary>
        /// Source of the regions and their member devices; the region list, the device list and
        /// every gear set are built from it, so it must be set before setSelectedRegion or
        /// updateRegionList runs.
        /// </summary>
        private UIConfiguration uiFile;
        /// <summary>
        /// The eight editable labels, in the order fixed in the constructor; label i always shows
        /// digitValues[i].
        /// </summary>
        private Label[] digitList;
        /// <summary>
        /// Values the digit labels show. The date entries are rewritten from timeFrom and timeEnd
        /// after each edit, while the two hour entries are the master copy that runAgain reads into
        /// hourFrom and hourEnd.
        /// </summary>
        private int[] digitValues;
        /// <summary>
        /// Measure ids to draw, taken from the Tags of the checked menu items and handed to the
        /// chart as an array on each redraw.
        /// </summary>
        private List<int> disItems = new List<int>();
        //Local elements
        DateTime timeFrom;
        DateTime timeEnd;
        /// <summary>
        /// Hour window, with the start in 0..23, the end in 1..24 and the start below the end. Only
        /// runAgain writes these fields, and the hour popups compute their change against them.
        /// </summary>
        int hourFrom;
        int hourEnd;
        /// <summary>
        /// actRunner, gearRunner and the range fields are shared with the worker thread and are
        /// only read or written under lock(this).
        /// </summary>
        Thread actRunner;
        DALI102Gear[] gearRunner;
        /// <summary>
        /// Null means every region; otherwise it is the region shown in the breadcrumb, whose
        /// DALI_DATA members fill the device list.
        /// </summary>
        UICnfRegion selectedRegion;
        /// <summary>
        /// Gears for the next analysis, set by the region or device selection; runAgain copies it
        /// into gearRunner.
        /// </summary>
        List<DALI102Gear> gears = new List<DALI102Gear>();
        /// <summary>
        /// Result of the latest finished analysis. redrawChart draws it, so option toggles can
        /// redraw without a new fetch.
        /// </summary>
        List<EMSSummaryData> lastAnaData = new List<EMSSummaryData>();
        /// <summary>
        /// Popup texts for the region list and the device list, each with the "all" text as entry
        /// 0.
        /// </summary>
        List<string> regionOps = new List<string>();
        List<string> gearOps = new List<string>();
        /// <summary>
        /// Translated breadcrumb texts: tmpStr1 heads label1 and tmpStr2 is the "all" entry.
        /// </summary>
        string tmpStr1 = "Region", tmpStr2 = "All";
        /// <summary>
        /// Chart settings kept across redraws. The option menus set its flags and redrawChart fills
        /// in the data and geometry before each draw; the worker also reads its
        /// AnalysisDisableFilter.
        /// </summary>
        ChartDrawerAttributes drawerAttributes = new ChartDrawerAttributes();
        Graphics measure;
        #endregion
        /// <summary>
        /// Builds the controls, wires the digit labels and sets the default range, but starts no
        /// analysis; that waits for setConfigurationFile.
        /// </summary>
        public EMSDailyStatisticSubPage()
        {
            InitializeComponent();
            //Setup the control functions
            digitList = new Label[]
            {
                digitA0, digitA1, digitA2, digitA3, digitA4, digitA5, digitA6, digitA7
            };
            hourFrom = 0;
            hourEnd = 24;
            timeEnd = DateTime.Now;
            // Default view: the last 90 days, whole day (hours 0 to 24).
            timeFrom = timeEnd.Subtract(TimeSpan.FromDays(90));
            // Order fixes the meaning of each digit label's Tag: 0-2 start year/month/day, 3-5 end
            // year/month/day, 6 start hour, 7 end hour.
            digitValues = new int[]
            {
                timeFrom.Year, timeFrom.Month, timeFrom.Day,
                timeEnd.Year, timeEnd.Month, timeEnd.Day,
                hourFrom, hourEnd
            };
            for (int i = 0; i < digitList.Length; i++)
            {
                // The Tag is the index into digitValues that the click and wheel handlers change.
                digitList[i].Tag = i;
                digitList[i].MouseWheel += onDigitMouseWheelEvent;
                digitList[i].Click += onDigitClickEvent;
            }
            // All five option menus get the same color table through their renderers.
            disOpt1.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt2.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt3.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt4.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            disOpt5.Renderer = new ToolStripProfessionalRenderer(new LeftMenuColorTable());
            //Initial display.
            disItems.Add(1);
            disItems.Add(6); disItems.Add(26);
            // Applies translated texts and colors before the page is first shown.
            renewDisplayFace();
        }
        /// <summary>
        /// Reapplies the translated texts to the page, the breadcrumb strings, the option menus and
        /// the bottom labels, then reapplies the colors through changeAppearance.
        /// </summary>
        public void renewDisplayFace()
        {
            DisplayLanguage.roundDisplayTextByTag(this);
            // tmpStr2 is also the first entry of the region and device lists, so it is translated
            // here before those lists are built.
            tmpStr1 = DisplayLanguage.getDisplayText("P5_T3", tmpStr1);
            tmpStr2 = DisplayLanguage.getDisplayText("P5_T4", tmpStr2);
            DisplayLanguage.setDisplayText(disOpt1, "P5_T8");
            DisplayLanguage.setDisplayText(disOpt2, "P5_T9");
            DisplayLanguage.setDisplayText(disOpt3, "P5_T10");
            DisplayLanguage.setDisplayText(disOpt4, "P5_T11");
            DisplayLanguage.setDisplayText(disOpt5, "P5_T12");
            labelA1.Text = DisplayLanguage.getDisplayText("P5_T14", labelA1.Text);
            labelA2.Text = DisplayLanguage.getDisplayText("P5_T15", labelA2.Text);
            labelA3.Text = DisplayLanguage.getDisplayText("P5_T16", labelA3.Text);
            labelA4.Text = DisplayLanguage.getDisplayText("P5_T17", labelA4.Text);
            labelA5.Text = DisplayLanguage.getDisplayText("P5_T18", labelA5.Text);
            changeAppearance();
        }

        #region Date Display
        /// <summary>
        /// Opens a popup list for the clicked digit. The label's Tag picks the list, and whether
        /// the Tag belongs to the start or the end picks the callback. Each callback turns the
        /// picked index into a step for onRangeChange, so popup edits and wheel edits share the
        /// same clamping.
        /// </summary>
        private void onDigitClickEvent(object sender, EventArgs e)
        {
            // Senders that are not controls, or whose Tag is not an int, are ignored.
            if (sender == null || !(sender is Control))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int tginx = (int)((Control)sender).Tag;
            if (tginx == 0 || tginx == 3)
            {
                //Select the year value.
                string[] myYears = new string[12];
                int myStartY = DateTime.Now.Year + 1;
                for (int i = 0; i < 12; i++)
                {
                    myYears[i] = (myStartY - i).ToString();
                }
                if (tginx == 0)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myYears, onDigit0Selected, digitA0.Width * 2);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myYears, onDigit3Selected, digitA0.Width * 2);
                }
            }
            if (tginx == 1 || tginx == 4)
            {
                //Select the month value.
                string[] myMonths = new string[12];
                for (int i = 0; i < 12; i++)
                {
                    // Entry i is month i + 1, shown as its short name with the number in brackets.
                    myMonths[i] = ConfigurationFile.MonthShortString[i] + " (" + (i + 1).ToString() + ")";
                }
                if (tginx == 1)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myMonths, onDigit1Selected, digitA0.Width * 2);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myMonths, onDigit4Selected, digitA0.Width * 2);
                }
            }
            if (tginx == 2 || tginx == 5)
            {
                //Select the day value.
                string[] myDays = new string[31];
                for (int i = 0; i < 31; i++)
                {
                    myDays[i] = (i + 1).ToString();
                }
                if (tginx == 2)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myDays, onDigit2Selected, digitA1.Width * 2);
                }
                else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myDays, onDigit5Selected, digitA1.Width * 2);
                }
            }
            if (tginx == 6 || tginx == 7)
            {
                //Select the hour value.
                string[] myHours = new string[25];
                for (int i = 0; i < 25; i++)
                {
                    myHours[i] = (i).ToString();
                }
                if (tginx == 6)
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myHours, onDigit6Selected, digitA1.Width * 2);
                } else
                {
                    MenuStripPopupForm.showDiaglogMessage((Control)sender, myHours, onDigit7Selected, digitA1.Width * 2);
                }
            }
        }

        /// <summary>
        /// Example: picking index 20 while hourEnd is 24 gives -4, and onRangeChange moves the end
        /// to 20. hourEnd equals digitValues[7] here because each onRangeChange ends with runAgain
        /// copying the value over.
        /// </summary>
        private void onDigit7Selected(Control sender, object selectedObject, int selectedIndex)
        {
            // The hour list is 0..24 and index equals hour, so the change is just the difference.
            // onRangeChange clamps it afterwards.
            int myChange = selectedIndex - hourEnd;
            onRangeChange(7, myChange);
        }

        /// <summary>
        /// Example: index 24 with hourFrom 8 gives +16; onRangeChange then clamps the start to 23
        /// and pushes the end to 24.
        /// </summary>
        private void onDigit6Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int myChange = selectedIndex - hourFrom;
            onRangeChange(6, myChange);
        }

        private void onDigit5Selected(Control sender, object selectedObject, int selectedIndex)
        {
            // Day index i means day i + 1, so the change is (i + 1) - current day. The shift is
            // applied with AddDays, so a day past the month's end carries into the next month.
            int myChange = selectedIndex - timeEnd.Day + 1;
            onRangeChange(5, myChange);
        }

        /// <summary>
        /// Example: index 14 (day 15) while the start is on the 3rd gives a shift of +12 days.
        /// </summary>
        private void onDigit2Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int myChange = selectedIndex - timeFrom.Day + 1;
            onRangeChange(2, myChange);
        }

        private void onDigit4Selected(Control sender, object selectedObject, int selectedIndex)
        {
            // Month index i means month i + 1; example: index 2 (March) while the month is 5 gives
            // a change of -2.
            int myChange = selectedIndex - timeEnd.Month + 1;
            onRangeChange(4, myChange);
        }

        /// <summary>
        /// Example: index 11 (December) while the start month is 1 gives +11, which keeps the year.
        /// </summary>
        private void onDigit1Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int myChange = selectedIndex - timeFrom.Month + 1;
            onRangeChange(1, myChange);
        }

        private void onDigit3Selected(Control sender, object selectedObject, int selectedIndex)
        {
            // The year list starts at next year and counts down, so index i means year (Now.Year +
            // 1 - i). Example: with the list starting at Y+1, index 2 picks Y-1; if timeEnd is in
            // Y-3 the change is +2.
            int myChange = DateTime.Now.Year + 1 - timeEnd.Year - selectedIndex;
            onRangeChange(3, myChange);
        }

        /// <summary>
        /// Uses the same countdown mapping as the end year. Example: index 0 picks Y+1; with the
        /// start in Y-5 the change is +6.
        /// </summary>
        private void onDigit0Selected(Control sender, object selectedObject, int selectedIndex)
        {
            int myChange = DateTime.Now.Year + 1 - timeFrom.Year - selectedIndex;
            onRangeChange(0, myChange);
        }
        #endregion

        #region AnalysisFunction
        /// <summary>
        /// Copies the edited digits into the range fields and queues gearRunner as the pending
        /// request. A worker thread is started only when none is running; otherwise the running
        /// loop picks the request up.
        /// </summary>
        private void runAgain()
        {
            // The lock keeps the worker from copying a half-updated range or gear set.
            lock (this)
            {
                // The date digits always come from real DateTime values, either in the constructor
                // or in onRangeChange, so these constructors get valid days.
                timeFrom = new DateTime(digitValues[0], digitValues[1], digitValues[2]);
                timeEnd = new DateTime(digitValues[3], digitValues[4], digitValues[5]);
                hourFrom = digitValues[6];
                hourEnd = digitValues[7];
                // A non-null gearRunner marks a pending request; it holds a snapshot of the gear
                // list, so later edits to gears do not affect the queued request.
                gearRunner = gears.ToArray();
                if (actRunner == null)
                {
                    actRunner = new Thread(analysisRunner);
                    actRunner.Start();
                }
            }
        }

        /// <summary>
        /// Worker loop run on the background thread. Each pass takes the latest pending request
        /// under the lock and clears it, so requests made while a pass is running collapse into one
        /// more pass. It ends once no request is pending.
        /// </summary>
        private void analysisRunner()
        {
            // An exception from any step, Invoke included, ends the loop. The catch clears
            // actRunner so that the next runAgain starts a new worker.
            try
            {
                while (true)
                {
                    DALI102Gear[] myGears;
                    DateTime myFrom, myEnd;
                    int myH0, myH1;
                    lock (this)
                    {
                        // actRunner is cleared inside the same lock that runAgain takes, so a
                        // request is either seen by this loop or starts a new thread, never lost
                        // between the two.
                        if (gearRunner == null)
                        {
                            actRunner = null;
                            break;
                        }
                        myGears = gearRunner;//Get a copy.
                        myFrom = timeFrom;
                        myEnd = timeEnd;
                        myH0 = hourFrom;
                        myH1 = hourEnd;
                        gearRunner = null;
                    }
                    // The pass works only on local copies, so the UI can change the fields and
                    // queue a new request while it runs.
                    DailySummarizedParameters myParms = new DailySummarizedParameters();
                    myParms.gears = myGears;
                    myParms.from = myFrom;
                    myParms.to = myEnd;
                    myParms.hourFrom = myH0;
                    myParms.hourTo = myH1;
                    myParms.maxRecords = 97;
                    myParms.DisableFilter = drawerAttributes.AnalysisDisableFilter;
                    // The record fetch takes only the gears and the date range; the hour window
                    // and the filter setting reach the analysis through myParms.
                    EMSRecordEnumeration emsRecords = EMSDaemon.ems.getLastRecordsOfGears(myGears, myFrom, myEnd);
                    //Analysis the data.
                    List<EMSSummaryData> mySD = EMSSummaryData.analysisEMSDailyUsageRecords(myParms, emsRecords);
                    // Invoke moves the result and the redraw onto the UI thread and blocks this
                    // thread until they finish, so lastAnaData is only replaced on the UI thread.
                    Invoke(new Action(() =>
                    {
                        lastAnaData = mySD;
                        //Redraws the chart.
                        redrawChart();
                    }));
                }
            } catch (Exception)
            {
                actRunner = null;
            }
        }

        /// <summary>
        /// Builds a new bitmap at the picture box's current size each time, so the chart follows
        /// resizes on the next redraw.
        /// </summary>
        private void redrawChart()
        {
            Bitmap chartImage = new Bitmap(anaCharts.Width, anaCharts.Height);
            // The data and the line list are refreshed on every redraw, so a new analysis and an
            // option toggle both show up here.
            drawerAttributes.anas = lastAnaData;
            drawerAttributes.maxDisplay = 90;
            // ToArray hands the chart a separate array, so later toggles of disItems do not change
            // the attributes in place.
            drawerAttributes.disLines = disItems.ToArray();
            drawerAttributes.HourChart = false;
            drawerAttributes.allChartWidth = anaCharts.Width;
            drawerAttributes.allChartHeight = anaCharts.Height;
            // Fixed margins around the plot area, in bitmap pixels.
            drawerAttributes.leftMargin = 100;
            drawerAttributes.rightMargin = 64;
            drawerAttributes.topMargin = 4;
            drawerAttributes.bottomMargin = 32;
            ChartDrawer.drawDailyAnalysis(chartImage, drawerAttributes);
            // The picture box is set to Zoom in the designer, so it scales the image to fit if the
            // sizes differ.
            anaCharts.Image = chartImage;
        }
        #endregion

        #region Event processing.
        /// <summary>
        /// A wheel step changes the field under the pointer by whole units: years, months, days or
        /// hours, as chosen by the label's Tag. Example: two notches down give a delta of -240 and
        /// a step of -2.
        /// </summary>
        private void onDigitMouseWheelEvent(object sender, MouseEventArgs e)
        {
            if (sender == null || !(sender is Control))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int tginx = (int)((Control)sender).Tag;
            // One standard wheel notch is 120, giving a step of 1; deltas smaller than 100 become
            // 0, which leaves the range as is but still reruns the analysis.
            int myDelta = e.Delta / 100;
            onRangeChange(tginx, myDelta);

        }

        /// <summary>
        /// Applies a step of tks to the field whose tag is tginx (0-2 start date, 3-5 end date, 6-7
        /// hours) and then reruns the analysis. Dates stay within Now.Year - 10 to Now.Year + 1,
        /// the same span the year popup offers, and start never passes end.
        /// </summary>
        private void onRangeChange(int tginx, int tks)
        {
            // Start date edits: each moves timeFrom by tks years, months or days and then clamps
            // the year.
            if (tginx >= 0 && tginx <= 2)
            {
                if (tginx == 0)
                {
                    timeFrom = timeFrom.AddYears(tks);
                    // Above the upper year the date becomes the last day of next year; below the
                    // lower year it becomes January 11 ten years back. Example: December 15 of Y+1
                    // plus one month lands in Y+2 and is reset to December 31 of Y+1.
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
                    // AddMonths keeps the day when it exists and otherwise uses the target month's
                    // last day, e.g. the 31st plus one month into a 30-day month gives the 30th.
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
                // Moving the start past the end drags the end along, so the range is never
                // reversed.
                if (timeEnd < timeFrom)
                {
                    // Example: with the end on the 10th, moving the start to the 12th also sets
                    // the end to the 12th, giving a one-day range.
                    timeEnd = timeFrom;
                }
            }
            // End date edits mirror the start date branch, with the same year clamping.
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
                // Moving the end before the start drags the start back with it.
                if (timeFrom > timeEnd)
                {
                    timeFrom = timeEnd;
                }
            }
            if (tginx == 6)
            {
                // Hours are edited directly in digitValues, not in hourFrom/hourEnd; runAgain
                // copies them over. Start stays in 0..23 and end is pushed to at least start + 1.
                digitValues[tginx] += tks;
                if (digitValues[tginx] < 0)
                {
                    digitValues[tginx] = 0;
                }
                else if (digitValues[tginx] > 23)
                {
                    digitValues[tginx] = 23;
                }
                // Example: a start of 22 moved by +3 clamps to 23, and an end of 23 is then pushed
                // to 24.
                if (digitValues[7] <= digitValues[6])
                {
                    digitValues[7] = digitValues[6] + 1;
                }
            }
            if (tginx == 7)
            {
                // End stays in 1..24 and start is pulled to at most end - 1, so the hour window is
                // never empty.
                digitValues[tginx] += tks;
                if (digitValues[tginx] < 1)
                {
                    digitValues[tginx] = 1;
                }
                else if (digitValues[tginx] > 24)
                {
                    digitValues[tginx] = 24;
                }
                // Example: an end of 5 moved by -9 clamps to 1, and a start of 3 is then pulled to
                // 0.
                if (digitValues[6] >= digitValues[7])
                {
                    digitValues[6] = digitValues[7] - 1;
                }
            }
            // Dates are copied back from the DateTime fields after clamping, so the digits always
            // show a valid date.
            digitValues[0] = timeFrom.Year;
            digitValues[1] = timeFrom.Month;
            digitValues[2] = timeFrom.Day;
            digitValues[3] = timeEnd.Year;
            digitValues[4] = timeEnd.Month;
            digitValues[5] = timeEnd.Day;
            // All eight labels are refreshed, because a start edit may move the end and an hour
            // edit may move the other hour.
            for (int i = 0; i < digitList.Length; i++)
            {
                digitList[i].Text = digitValues[i].ToString();
            }
            // runAgain then copies the hours from digitValues and rebuilds both dates from the
            // refreshed date digits.
            runAgain();
        }
        #endregion
        /// <summary>
        /// Applies the current theme colors to the page, the five option menus and the digit
        /// labels; renewDisplayFace ends by calling it.
        /// </summary>
        public void changeAppearance()
        {
            ColorUtil.updateControlColors(this);
            // label3 and label6 are the 2-pixel dashes between the date and hour fields; their
            // back color is the text color so they match the digits.
            label3.BackColor = ColorUtil.TextColor;
            label6.BackColor = ColorUtil.TextColor;
            ColorUtil.updateMenus(disOpt1);
            // Set after each updateMenus call, so every menu ends with an image margin regardless
            // of what that call changed.
            disOpt1.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt2);
            disOpt2.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt3);
            disOpt3.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt4);
            disOpt4.ShowImageMargin = true;
            ColorUtil.updateMenus(disOpt5);
            disOpt5.ShowImageMargin = true;
            // The digit labels use the theme text color, the same color as the label3 and label6
            // dashes.
            foreach (Label l in digitList)
            {
                l.ForeColor = ColorUtil.TextColor;
            }
        }

        /// <summary>
        /// On the first call the steps run in this order: show the digits, place the panel, select
        /// the gears of every region, build the region popup list and start the analysis.
        /// </summary>
        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            // Only the first call loads the region and gears and starts an analysis; later calls
            // just redraw the data already held.
            bool firstTime = cnfFile == null;
            cnfFile = cfn;
            uiFile = uif;
            if (firstTime)
            {
                updateViewList();
                EMSDailyStatisticSubPage_Resize(null, null);
                // Must follow the uiFile assignment, since it walks uiFile.Regions.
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
        /// Entry 0 is the "All" text, so a popup index i maps to Regions[i - 1] in
        /// onRegionSelected.
        /// </summary>
        public void updateRegionList()
        {
            // The list is cleared and rebuilt whole, so repeated calls leave no stale entries.
            regionOps.Clear();
            regionOps.Add(tmpStr2);
            for (int i = 0; i < uiFile.Regions.Count; i++)
            {
                regionOps.Add(uiFile.Regions[i].Name);
            }
        }
        /// <summary>
        /// Entry 0 is "All", followed by the DALI_DATA members in MemberUIs order; onDeviceSelected
        /// rebuilds the same filtered list so its indices match this one.
        /// </summary>
        public void updateDeviceList()
        {
            gearOps.Clear();
            gearOps.Add(tmpStr2);
            // With no region selected, or a region without DALI_DATA members, the list holds only
            // the first entry, and label1_MouseClick then opens no device popup.
            if (selectedRegion != null)
            {
                for (int i = 0; i < selectedRegion.MemberUIs.Count; i++)
                {
                    if (selectedRegion.MemberUIs[i].UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                    {
                        gearOps.Add(selectedRegion.MemberUIs[i].MemberGear.DisplayName);
                    }
                }
            }
        }
        /// <summary>
        /// Null selects every DALI_DATA gear across all regions. The label text begins with the same
        /// prefix that label1_MouseClick measures to decide which popup to open.
        /// </summary>
        private void setSelectedRegion(UICnfRegion regs)
        {
            // Picking a region resets the device choice to all of its DALI_DATA members and
            // updates the breadcrumb to match.
            selectedRegion = regs;
            if (selectedRegion == null)
            {
                label1.Text = tmpStr1 + " > " + tmpStr2;
                List<DALI102Gear> newGears = new List<DALI102Gear>();
                foreach(UICnfRegion tmpR in uiFile.Regions)
                {
                    foreach(UICnfDeviceAccessParameter tmpD in tmpR.MemberUIs)
                    {
                        if (tmpD.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            newGears.Add(tmpD.MemberGear);
                        }
                    }
                }
                // gears is only changed under the lock that runAgain takes when it copies it.
                lock (this)
                {
                    gears.Clear();
                    gears.AddRange(newGears);
                }
            }
            else
            {
                label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + tmpStr2;
                lock (this)
                {
                    gears.Clear();
                    foreach (UICnfDeviceAccessParameter tmpD in selectedRegion.MemberUIs)
                    {
                        if (tmpD.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            gears.Add(tmpD.MemberGear);
                        }
                    }
                }
            }
            // Refreshes the device popup texts for the new region and rewrites the digit labels.
            updateDeviceList();
            updateViewList();
        }
        public void doOnFocus()
        {
        }
        #region Form Control
        /// <summary>
        /// Shared click handler of the five bottom labels; each label opens its own option menu.
        /// </summary>
        private void label5_Click(object sender, EventArgs e)
        {
            if (sender == labelA1)
            {
                // A negative offset of the menu height opens the menu above the label.
                Point myOpt = new Point(0, 0 - disOpt1.Height);
                disOpt1.Show(labelA1, myOpt);
            }
            if (sender == labelA2)
            {
                Point myOpt = new Point(0, 0 - disOpt2.Height);
                disOpt2.Show(labelA2, myOpt);
            }
            if (sender == labelA3)
            {
                Point myOpt = new Point(0, 0 - disOpt3.Height);
                disOpt3.Show(labelA3, myOpt);
            }
            if (sender == labelA4)
            {
                Point myOpt = new Point(0, 0 - disOpt4.Height);
                disOpt4.Show(labelA4, myOpt);
            }
            if (sender == labelA5)
            {
                Point myOpt = new Point(0, 0 - disOpt5.Height);
                disOpt5.Show(labelA5, myOpt);
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The item's Tag is the measure id passed to the chart; items without a Tag do nothing.
        /// Only a redraw is needed, since the analysis result does not depend on which measures are
        /// shown.
        /// </summary>
        private void anaOption1_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem sp = (ToolStripMenuItem)sender;
            if (sp.Tag == null)
            {
                return;
            }
            // The check mark flips before the Tag is parsed, and disItems then follows it.
            // Example: checking an item tagged 24 adds 24 and unchecking it removes 24; an id
            // already present is not added twice.
            sp.Checked = !sp.Checked;
            int myValue;
            if (!int.TryParse(sp.Tag.ToString(), out myValue))
            {
                return;
            }
            if (sp.Checked)
            {
                if (!disItems.Contains(myValue))
                {
                    disItems.Add(myValue);
                }
            }
            else if (disItems.Contains(myValue))
            {
                disItems.Remove(myValue);
            }
            //refresh display again.
            redrawChart();
        }

        /// <summary>
        /// Keeps the menu open after an item is clicked, so several measures can be toggled in one
        /// visit.
        /// </summary>
        private void displayOptions_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Auto range, CO2 and pile-up power only change drawing, so their handlers redraw the
        /// existing data.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem sp = (ToolStripMenuItem)sender;
            // The item's check mark holds the state: each click flips it and copies it into the
            // chart attributes.
            sp.Checked = !sp.Checked;
            drawerAttributes.AutoChangeRange = sp.Checked;
            redrawChart();
        }

        /// <summary>
        /// The filter setting is read by the analysis, so this reruns it instead of only redrawing.
        /// </summary>
        private void disableFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem sp = (ToolStripMenuItem)sender;
            // The check mark flips first, and its new state becomes the filter flag the next
            // analysis pass reads.
            sp.Checked = !sp.Checked;
            drawerAttributes.AnalysisDisableFilter = sp.Checked;
            runAgain();
        }

        private void showCO2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem sp = (ToolStripMenuItem)sender;
            // Same toggle pattern: the check mark holds the CO2 flag, and a redraw of the data
            // already held shows it.
            sp.Checked = !sp.Checked;
            drawerAttributes.ShowCO2 = sp.Checked;
            redrawChart();
        }

        /// <summary>
        /// Also called directly with null arguments from setConfigurationFile, so it reads neither
        /// argument.
        /// </summary>
        private void EMSDailyStatisticSubPage_Resize(object sender, EventArgs e)
        {
            // Places the panel just below the breadcrumb label, lets it fill the remaining height,
            // and centers it horizontally when the page is wider than the panel.
            mainDisplay.Top = label1.Top + label1.Height + label1.Margin.Bottom + mainDisplay.Margin.Top;
            mainDisplay.Height = this.Height - mainDisplay.Top - 1;
            if (this.Width > mainDisplay.Width)
            {
                // Example: a page 1500 wide holding the 1284-wide panel gives a left edge of 108.
                mainDisplay.Left = (this.Width - mainDisplay.Width) / 2;
            } else
            {
                mainDisplay.Left = 0;
            }
        }

        /// <summary>
        /// Clicks left of the end of "Region &gt; name &gt; " open the region list; clicks to the
        /// right open the device list. With no region selected, any click opens the region list.
        /// </summary>
        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            // A 1x1 bitmap gives a Graphics just for measuring text; it is created once and kept.
            if (measure == null)
            {
                Image temp = new Bitmap(1, 1);
                measure = Graphics.FromImage(temp);
            }
            // The measured prefix ends after the region part, so its width marks where the device
            // part of the text starts. Example: if the prefix measures 420 pixels, a click at X
            // 300 opens the region list and a click at X 500 opens the device list.
            string tmpR = selectedRegion == null ? tmpStr2 : selectedRegion.Name;
            SizeF strSize = measure.MeasureString(tmpStr1 + " > " + tmpR + " > ", label1.Font);
            if (selectedRegion == null || e.X < strSize.Width)
            {
                // Returns after the region popup, so one click opens only one list.
                MenuStripPopupForm.showDiaglogMessage(label1, regionOps.ToArray(), onRegionSelected, label1.Width / 2);
                return;
            }
            // The device popup opens only when there is at least one device besides the "All"
            // entry.
            if (gearOps.Count > 1)
            {
                MenuStripPopupForm.showDiaglogMessage(label1, (int)strSize.Width, gearOps.ToArray(), onDeviceSelected, label1.Width / 2);
            }
        }

        /// <summary>
        /// Index 0 and any index out of range select the whole region.
        /// </summary>
        private void onDeviceSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // Popup index i maps to emsMembers[i - 1], which is built with the same DALI_DATA
            // filter and order as updateDeviceList. Example: index 2 picks the second DALI_DATA
            // member.
            int myChoice = selectedIndex - 1;
            // With no region selected there is no device list; gears stays as it is, but the
            // analysis still reruns.
            if (selectedRegion != null)
            {
                List<UICnfDeviceAccessParameter> emsMembers = new List<UICnfDeviceAccessParameter>();
                foreach (UICnfDeviceAccessParameter tmpD in selectedRegion.MemberUIs)
                {
                    if (tmpD.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                    {
                        emsMembers.Add(tmpD);
                    }
                }
                if (myChoice < 0 || myChoice >= emsMembers.Count)
                {
                    //all
                    lock (this)
                    {
                        gears.Clear();
                        foreach (UICnfDeviceAccessParameter tmpD in emsMembers)
                        {
                            gears.Add(tmpD.MemberGear);
                        }
                    }
                    label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + tmpStr2;
                }
                else
                {
                    lock (this)
                    {
                        gears.Clear();
                        gears.Add(emsMembers[myChoice].MemberGear);
                    }
                    label1.Text = tmpStr1 + " > " + selectedRegion.Name + " > " + emsMembers[myChoice].MemberGear.DisplayName;
                }
            }
            // Reruns the analysis with the new gear set and redraws when the worker finishes.
            runAgain();
        }

        private void onRegionSelected(Control sender, object selectedObject, int selectedIndex)
        {
            // Index 0 ("All"), a missing configuration or an index out of range all fall back to
            // every region.
            int myChoice = selectedIndex - 1;
            if (uiFile == null || uiFile.Regions == null || myChoice < 0 || myChoice >= uiFile.Regions.Count)
            {
                setSelectedRegion(null);
            }
            else
            {
                setSelectedRegion(uiFile.Regions[myChoice]);
            }
            // setSelectedRegion has already rebuilt gears, so this run uses the new selection.
            runAgain();
        }

        /// <summary>
        /// Flips the pile-up flag in the chart settings and redraws the data already held, without
        /// a new analysis.
        /// </summary>
        private void pieupPowerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripMenuItem))
            {
                return;
            }
            ToolStripMenuItem sp = (ToolStripMenuItem)sender;
            sp.Checked = !sp.Checked;
            drawerAttributes.PileUpPower = sp.Checked;
            redrawChart();
        }
        #endregion
        public void doOnLeave()
        {
        }
        /// <summary>
        /// Update the parameter input display for users.
        /// </summary>
        private void updateViewList()
        {
            // Only writes label text: it changes no values and starts no analysis, unlike
            // onRangeChange.
            for (int i = 0; i < digitList.Length; i++)
            {
                digitList[i].Text = digitValues[i].ToString();
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Owns the five option menus, which are created with it and disposed along with it in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label digitA0;
        private Label digitA1;
        private Label digitA2;
        private Label digitA5;
        private Label digitA4;
        private Label digitA3;
        private Label label3;
        private PictureBox anaCharts;
        private Label label4;
        private Label digitA7;
        private Label digitA6;
        private Panel opPanel;
        private Label labelA1;
        private Label label6;
        private Button button1;
        private ContextMenuStrip disOpt1;
        private ToolStripMenuItem toolStripMenuItem12;
        private ToolStripMenuItem toolStripMenuItem13;
        private ToolStripMenuItem toolStripMenuItem14;
        private ToolStripMenuItem toolStripMenuItem15;
        private ToolStripMenuItem toolStripMenuItem16;
        private ContextMenuStrip disOpt2;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripMenuItem toolStripMenuItem17;
        private ToolStripMenuItem toolStripMenuItem18;
        private ToolStripMenuItem toolStripMenuItem19;
        private ToolStripMenuItem toolStripMenuItem20;
        private ToolStripMenuItem toolStripMenuItem21;
        private Label labelA4;
        private Label labelA3;
        private Label labelA2;
        private ContextMenuStrip disOpt3;
        private ToolStripMenuItem toolStripMenuItem23;
        private ToolStripMenuItem toolStripMenuItem24;
        private ToolStripMenuItem toolStripMenuItem25;
        private ToolStripMenuItem toolStripMenuItem26;
        private ContextMenuStrip disOpt4;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem22;
        private ToolStripMenuItem toolStripMenuItem27;
        private ToolStripMenuItem toolStripMenuItem28;
        private Label labelA5;
        private ContextMenuStrip disOpt5;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem disableFilterToolStripMenuItem;
        private ToolStripMenuItem standbyWHToolStripMenuItem;
        private ToolStripMenuItem repoweredDriverCountToolStripMenuItem;
        private ToolStripMenuItem lightonLuminaireCountToolStripMenuItem;
        private ToolStripMenuItem driverErrorCountToolStripMenuItem;
        private ToolStripMenuItem luminaireErrorCountToolStripMenuItem;
        private ToolStripMenuItem conversionLoseToolStripMenuItem;
        private ToolStripMenuItem showCO2ToolStripMenuItem;
        private Panel mainDisplay;
        private ToolStripMenuItem pieupPowerToolStripMenuItem;

        /// <summary>
        /// Disposing the container also frees the option menus it owns before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. label1 sits at the top outside mainDisplay, and mainDisplay holds the
        /// range digits, the chart picture box and opPanel, which is docked at its bottom with the
        /// five menu labels. Measure ids live in the menu items' string Tags, which
        /// anaOption1_Click reads, and all five menus share displayOptions_Closing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.label1 = new Label();
            this.label2 = new Label();
            this.digitA0 = new Label();
            this.digitA1 = new Label();
            this.digitA2 = new Label();
            this.digitA5 = new Label();
            this.digitA4 = new Label();
            this.digitA3 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.anaCharts = new PictureBox();
            this.digitA7 = new Label();
            this.digitA6 = new Label();
            this.opPanel = new Panel();
            this.labelA5 = new Label();
            this.labelA4 = new Label();
            this.labelA3 = new Label();
            this.labelA2 = new Label();
            this.labelA1 = new Label();
            this.label6 = new Label();
            this.button1 = new Button();
            this.disOpt1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem12 = new ToolStripMenuItem();
            this.toolStripMenuItem13 = new ToolStripMenuItem();
            this.toolStripMenuItem14 = new ToolStripMenuItem();
            this.toolStripMenuItem15 = new ToolStripMenuItem();
            this.standbyWHToolStripMenuItem = new ToolStripMenuItem();
            this.conversionLoseToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem16 = new ToolStripMenuItem();
            this.disOpt2 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem11 = new ToolStripMenuItem();
            this.toolStripMenuItem17 = new ToolStripMenuItem();
            this.toolStripMenuItem18 = new ToolStripMenuItem();
            this.toolStripMenuItem19 = new ToolStripMenuItem();
            this.toolStripMenuItem20 = new ToolStripMenuItem();
            this.toolStripMenuItem21 = new ToolStripMenuItem();
            this.disOpt3 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem23 = new ToolStripMenuItem();
            this.toolStripMenuItem24 = new ToolStripMenuItem();
            this.toolStripMenuItem25 = new ToolStripMenuItem();
            this.toolStripMenuItem26 = new ToolStripMenuItem();
            this.repoweredDriverCountToolStripMenuItem = new ToolStripMenuItem();
            this.lightonLuminaireCountToolStripMenuItem = new ToolStripMenuItem();
            this.disOpt4 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem10 = new ToolStripMenuItem();
            this.toolStripMenuItem22 = new ToolStripMenuItem();
            this.toolStripMenuItem27 = new ToolStripMenuItem();
            this.toolStripMenuItem28 = new ToolStripMenuItem();
            this.driverErrorCountToolStripMenuItem = new ToolStripMenuItem();
            this.luminaireErrorCountToolStripMenuItem = new ToolStripMenuItem();
            this.disOpt5 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.disableFilterToolStripMenuItem = new ToolStripMenuItem();
            this.showCO2ToolStripMenuItem = new ToolStripMenuItem();
            this.pieupPowerToolStripMenuItem = new ToolStripMenuItem();
            this.mainDisplay = new Panel();
            ((ISupportInitialize)(this.anaCharts)).BeginInit();
            this.opPanel.SuspendLayout();
            this.disOpt1.SuspendLayout();
            this.disOpt2.SuspendLayout();
            this.disOpt3.SuspendLayout();
            this.disOpt4.SuspendLayout();
            this.disOpt5.SuspendLayout();
            this.mainDisplay.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(31, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1000, 50);
            this.label1.TabIndex = 37;
            this.label1.Text = "Region > Test Region > All Devices";
            this.label1.MouseClick += new MouseEventHandler(this.label1_MouseClick);
            // 
            // label2
            // 
            this.label2.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(15, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(166, 50);
            this.label2.TabIndex = 38;
            this.label2.Tag = "P5_T6";
            this.label2.Text = "Range:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // digitA0
            // 
            this.digitA0.BorderStyle = BorderStyle.FixedSingle;
            this.digitA0.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA0.ForeColor = Color.White;
            this.digitA0.Location = new Point(187, 25);
            this.digitA0.Name = "digitA0";
            this.digitA0.Size = new Size(87, 50);
            this.digitA0.TabIndex = 54;
            this.digitA0.Text = "8888";
            this.digitA0.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA1
            // 
            this.digitA1.BorderStyle = BorderStyle.FixedSingle;
            this.digitA1.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA1.ForeColor = Color.White;
            this.digitA1.Location = new Point(280, 25);
            this.digitA1.Name = "digitA1";
            this.digitA1.Size = new Size(56, 50);
            this.digitA1.TabIndex = 55;
            this.digitA1.Text = "88";
            this.digitA1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA2
            // 
            this.digitA2.BorderStyle = BorderStyle.FixedSingle;
            this.digitA2.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA2.ForeColor = Color.White;
            this.digitA2.Location = new Point(342, 25);
            this.digitA2.Name = "digitA2";
            this.digitA2.Size = new Size(56, 50);
            this.digitA2.TabIndex = 56;
            this.digitA2.Text = "88";
            this.digitA2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA5
            // 
            this.digitA5.BorderStyle = BorderStyle.FixedSingle;
            this.digitA5.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA5.ForeColor = Color.White;
            this.digitA5.Location = new Point(585, 25);
            this.digitA5.Name = "digitA5";
            this.digitA5.Size = new Size(56, 50);
            this.digitA5.TabIndex = 65;
            this.digitA5.Text = "22";
            this.digitA5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA4
            // 
            this.digitA4.BorderStyle = BorderStyle.FixedSingle;
            this.digitA4.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA4.ForeColor = Color.White;
            this.digitA4.Location = new Point(523, 25);
            this.digitA4.Name = "digitA4";
            this.digitA4.Size = new Size(56, 50);
            this.digitA4.TabIndex = 64;
            this.digitA4.Text = "22";
            this.digitA4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA3
            // 
            this.digitA3.BorderStyle = BorderStyle.FixedSingle;
            this.digitA3.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA3.ForeColor = Color.White;
            this.digitA3.Location = new Point(430, 25);
            this.digitA3.Name = "digitA3";
            this.digitA3.Size = new Size(87, 50);
            this.digitA3.TabIndex = 63;
            this.digitA3.Text = "2022";
            this.digitA3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = Color.White;
            this.label3.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(404, 48);
            this.label3.Name = "label3";
            this.label3.Size = new Size(20, 2);
            this.label3.TabIndex = 71;
            this.label3.TextAlign = ContentAlignment.TopCenter;
            // 
            // label4
            // 
            this.label4.Font = new Font("Segoe UI", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(647, 26);
            this.label4.Name = "label4";
            this.label4.Size = new Size(125, 50);
            this.label4.TabIndex = 82;
            this.label4.Tag = "P5_T7";
            this.label4.Text = "Hours:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // anaCharts
            // 
            this.anaCharts.Location = new Point(15, 157);
            this.anaCharts.Name = "anaCharts";
            this.anaCharts.Size = new Size(1258, 600);
            this.anaCharts.SizeMode = PictureBoxSizeMode.Zoom;
            this.anaCharts.TabIndex = 72;
            this.anaCharts.TabStop = false;
            // 
            // digitA7
            // 
            this.digitA7.BorderStyle = BorderStyle.FixedSingle;
            this.digitA7.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA7.ForeColor = Color.White;
            this.digitA7.Location = new Point(866, 25);
            this.digitA7.Name = "digitA7";
            this.digitA7.Size = new Size(56, 50);
            this.digitA7.TabIndex = 96;
            this.digitA7.Text = "22";
            this.digitA7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // digitA6
            // 
            this.digitA6.BorderStyle = BorderStyle.FixedSingle;
            this.digitA6.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.digitA6.ForeColor = Color.White;
            this.digitA6.Location = new Point(778, 25);
            this.digitA6.Name = "digitA6";
            this.digitA6.Size = new Size(56, 50);
            this.digitA6.TabIndex = 95;
            this.digitA6.Text = "22";
            this.digitA6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // opPanel
            // 
            this.opPanel.Controls.Add(this.labelA5);
            this.opPanel.Controls.Add(this.labelA4);
            this.opPanel.Controls.Add(this.labelA3);
            this.opPanel.Controls.Add(this.labelA2);
            this.opPanel.Controls.Add(this.labelA1);
            this.opPanel.Dock = DockStyle.Bottom;
            this.opPanel.Location = new Point(0, 781);
            this.opPanel.Name = "opPanel";
            this.opPanel.Size = new Size(1284, 86);
            this.opPanel.TabIndex = 102;
            // 
            // labelA5
            // 
            this.labelA5.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelA5.ForeColor = Color.White;
            this.labelA5.Location = new Point(1033, 9);
            this.labelA5.Name = "labelA5";
            this.labelA5.Size = new Size(240, 50);
            this.labelA5.TabIndex = 4;
            this.labelA5.Tag = "4";
            this.labelA5.Text = "Options";
            this.labelA5.Click += new EventHandler(this.label5_Click);
            // 
            // labelA4
            // 
            this.labelA4.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelA4.ForeColor = Color.White;
            this.labelA4.Location = new Point(787, 9);
            this.labelA4.Name = "labelA4";
            this.labelA4.Size = new Size(240, 50);
            this.labelA4.TabIndex = 3;
            this.labelA4.Tag = "4";
            this.labelA4.Text = "Temperature";
            this.labelA4.Click += new EventHandler(this.label5_Click);
            // 
            // labelA3
            // 
            this.labelA3.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelA3.ForeColor = Color.White;
            this.labelA3.Location = new Point(541, 9);
            this.labelA3.Name = "labelA3";
            this.labelA3.Size = new Size(240, 50);
            this.labelA3.TabIndex = 2;
            this.labelA3.Tag = "3";
            this.labelA3.Text = "Time Usage";
            this.labelA3.Click += new EventHandler(this.label5_Click);
            // 
            // labelA2
            // 
            this.labelA2.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelA2.ForeColor = Color.White;
            this.labelA2.Location = new Point(295, 9);
            this.labelA2.Name = "labelA2";
            this.labelA2.Size = new Size(240, 50);
            this.labelA2.TabIndex = 1;
            this.labelA2.Tag = "2";
            this.labelA2.Text = "Luminaire Output";
            this.labelA2.Click += new EventHandler(this.label5_Click);
            // 
            // labelA1
            // 
            this.labelA1.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelA1.ForeColor = Color.White;
            this.labelA1.Location = new Point(49, 9);
            this.labelA1.Name = "labelA1";
            this.labelA1.Size = new Size(240, 50);
            this.labelA1.TabIndex = 0;
            this.labelA1.Tag = "1";
            this.labelA1.Text = "Input Data";
            this.labelA1.Click += new EventHandler(this.label5_Click);
            // 
            // label6
            // 
            this.label6.BackColor = Color.White;
            this.label6.Font = new Font("Segoe UI", 21.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(840, 48);
            this.label6.Name = "label6";
            this.label6.Size = new Size(20, 2);
            this.label6.TabIndex = 103;
            this.label6.TextAlign = ContentAlignment.TopCenter;
            // 
            // button1
            // 
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("Segoe UI", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(187, 79);
            this.button1.Name = "button1";
            this.button1.Size = new Size(240, 72);
            this.button1.TabIndex = 104;
            this.button1.Tag = "P5_T5";
            this.button1.Text = "Export";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // disOpt1
            // 
            this.disOpt1.BackColor = Color.FromArgb(67, 71, 74);
            this.disOpt1.Font = new Font("Segoe UI", 24F);
            this.disOpt1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem12,
            this.toolStripMenuItem13,
            this.toolStripMenuItem14,
            this.toolStripMenuItem15,
            this.standbyWHToolStripMenuItem,
            this.conversionLoseToolStripMenuItem,
            this.toolStripMenuItem16});
            this.disOpt1.LayoutStyle = ToolStripLayoutStyle.Table;
            this.disOpt1.Name = "contextMenuStrip1";
            this.disOpt1.Size = new Size(331, 354);
            this.disOpt1.Closing += new ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.ForeColor = Color.White;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new Size(330, 50);
            this.toolStripMenuItem12.Tag = "0";
            this.toolStripMenuItem12.Text = "Input Voltage";
            this.toolStripMenuItem12.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.ForeColor = Color.White;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new Size(330, 50);
            this.toolStripMenuItem13.Tag = "5";
            this.toolStripMenuItem13.Text = "Input Hz";
            this.toolStripMenuItem13.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Checked = true;
            this.toolStripMenuItem14.CheckState = CheckState.Checked;
            this.toolStripMenuItem14.ForeColor = Color.White;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new Size(330, 50);
            this.toolStripMenuItem14.Tag = "1";
            this.toolStripMenuItem14.Text = "Input WH";
            this.toolStripMenuItem14.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.ForeColor = Color.White;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new Size(330, 50);
            this.toolStripMenuItem15.Tag = "2";
            this.toolStripMenuItem15.Text = "Input VAH";
            this.toolStripMenuItem15.Click += new EventHandler(this.anaOption1_Click);
            // 
            // standbyWHToolStripMenuItem
            // 
            this.standbyWHToolStripMenuItem.Checked = true;
            this.standbyWHToolStripMenuItem.CheckState = CheckState.Checked;
            this.standbyWHToolStripMenuItem.ForeColor = Color.White;
            this.standbyWHToolStripMenuItem.Name = "standbyWHToolStripMenuItem";
            this.standbyWHToolStripMenuItem.Size = new Size(330, 50);
            this.standbyWHToolStripMenuItem.Tag = "26";
            this.standbyWHToolStripMenuItem.Text = "Standby WH";
            this.standbyWHToolStripMenuItem.Click += new EventHandler(this.anaOption1_Click);
            // 
            // conversionLoseToolStripMenuItem
            // 
            this.conversionLoseToolStripMenuItem.ForeColor = Color.White;
            this.conversionLoseToolStripMenuItem.Name = "conversionLoseToolStripMenuItem";
            this.conversionLoseToolStripMenuItem.Size = new Size(330, 50);
            this.conversionLoseToolStripMenuItem.Tag = "28";
            this.conversionLoseToolStripMenuItem.Text = "Conversion Loss";
            this.conversionLoseToolStripMenuItem.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.ForeColor = Color.White;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new Size(330, 50);
            this.toolStripMenuItem16.Tag = "25";
            this.toolStripMenuItem16.Text = "Power factor";
            this.toolStripMenuItem16.Click += new EventHandler(this.anaOption1_Click);
            // 
            // disOpt2
            // 
            this.disOpt2.BackColor = Color.FromArgb(67, 71, 74);
            this.disOpt2.Font = new Font("Segoe UI", 24F);
            this.disOpt2.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem17,
            this.toolStripMenuItem18,
            this.toolStripMenuItem19,
            this.toolStripMenuItem20,
            this.toolStripMenuItem21});
            this.disOpt2.LayoutStyle = ToolStripLayoutStyle.Table;
            this.disOpt2.Name = "contextMenuStrip1";
            this.disOpt2.Size = new Size(424, 304);
            this.disOpt2.Closing += new ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Checked = true;
            this.toolStripMenuItem11.CheckState = CheckState.Checked;
            this.toolStripMenuItem11.ForeColor = Color.White;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new Size(423, 50);
            this.toolStripMenuItem11.Tag = "6";
            this.toolStripMenuItem11.Text = "Output WH";
            this.toolStripMenuItem11.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.ForeColor = Color.White;
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new Size(423, 50);
            this.toolStripMenuItem17.Tag = "8";
            this.toolStripMenuItem17.Text = "Output Voltage(Avg)";
            this.toolStripMenuItem17.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.ForeColor = Color.White;
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new Size(423, 50);
            this.toolStripMenuItem18.Tag = "9";
            this.toolStripMenuItem18.Text = "Output Current(Avg)";
            this.toolStripMenuItem18.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.ForeColor = Color.White;
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new Size(423, 50);
            this.toolStripMenuItem19.Tag = "34";
            this.toolStripMenuItem19.Text = "Output Dim Level(Avg)";
            this.toolStripMenuItem19.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.ForeColor = Color.White;
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new Size(423, 50);
            this.toolStripMenuItem20.Tag = "24";
            this.toolStripMenuItem20.Text = "Output CCT(Avg)";
            this.toolStripMenuItem20.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.ForeColor = Color.White;
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new Size(423, 50);
            this.toolStripMenuItem21.Tag = "7";
            this.toolStripMenuItem21.Text = "Output Lumen*Hour";
            this.toolStripMenuItem21.Click += new EventHandler(this.anaOption1_Click);
            // 
            // disOpt3
            // 
            this.disOpt3.BackColor = Color.FromArgb(67, 71, 74);
            this.disOpt3.Font = new Font("Segoe UI", 24F);
            this.disOpt3.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem23,
            this.toolStripMenuItem24,
            this.toolStripMenuItem25,
            this.toolStripMenuItem26,
            this.repoweredDriverCountToolStripMenuItem,
            this.lightonLuminaireCountToolStripMenuItem});
            this.disOpt3.LayoutStyle = ToolStripLayoutStyle.Table;
            this.disOpt3.Name = "contextMenuStrip1";
            this.disOpt3.Size = new Size(564, 304);
            this.disOpt3.Closing += new ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.ForeColor = Color.White;
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new Size(563, 50);
            this.toolStripMenuItem23.Tag = "18";
            this.toolStripMenuItem23.Text = "Number of Repowered Count";
            this.toolStripMenuItem23.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.ForeColor = Color.White;
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new Size(563, 50);
            this.toolStripMenuItem24.Tag = "20";
            this.toolStripMenuItem24.Text = "Total Time of Powered Drivers";
            this.toolStripMenuItem24.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.ForeColor = Color.White;
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new Size(563, 50);
            this.toolStripMenuItem25.Tag = "19";
            this.toolStripMenuItem25.Text = "Number of Light-on Counts";
            this.toolStripMenuItem25.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem26
            // 
            this.toolStripMenuItem26.ForeColor = Color.White;
            this.toolStripMenuItem26.Name = "toolStripMenuItem26";
            this.toolStripMenuItem26.Size = new Size(563, 50);
            this.toolStripMenuItem26.Tag = "21";
            this.toolStripMenuItem26.Text = "Total Time of Lighted Luminaires";
            this.toolStripMenuItem26.Click += new EventHandler(this.anaOption1_Click);
            // 
            // repoweredDriverCountToolStripMenuItem
            // 
            this.repoweredDriverCountToolStripMenuItem.ForeColor = Color.White;
            this.repoweredDriverCountToolStripMenuItem.Name = "repoweredDriverCountToolStripMenuItem";
            this.repoweredDriverCountToolStripMenuItem.Size = new Size(563, 50);
            this.repoweredDriverCountToolStripMenuItem.Tag = "33";
            this.repoweredDriverCountToolStripMenuItem.Text = "Percentage of Used Drivers";
            this.repoweredDriverCountToolStripMenuItem.Click += new EventHandler(this.anaOption1_Click);
            // 
            // lightonLuminaireCountToolStripMenuItem
            // 
            this.lightonLuminaireCountToolStripMenuItem.ForeColor = Color.White;
            this.lightonLuminaireCountToolStripMenuItem.Name = "lightonLuminaireCountToolStripMenuItem";
            this.lightonLuminaireCountToolStripMenuItem.Size = new Size(563, 50);
            this.lightonLuminaireCountToolStripMenuItem.Tag = "32";
            this.lightonLuminaireCountToolStripMenuItem.Text = "Percentage of Used Luminaire";
            this.lightonLuminaireCountToolStripMenuItem.Click += new EventHandler(this.anaOption1_Click);
            // 
            // disOpt4
            // 
            this.disOpt4.BackColor = Color.FromArgb(67, 71, 74);
            this.disOpt4.Font = new Font("Segoe UI", 24F);
            this.disOpt4.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem10,
            this.toolStripMenuItem22,
            this.toolStripMenuItem27,
            this.toolStripMenuItem28,
            this.driverErrorCountToolStripMenuItem,
            this.luminaireErrorCountToolStripMenuItem});
            this.disOpt4.LayoutStyle = ToolStripLayoutStyle.Table;
            this.disOpt4.Name = "contextMenuStrip1";
            this.disOpt4.Size = new Size(514, 304);
            this.disOpt4.Closing += new ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.ForeColor = Color.White;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new Size(513, 50);
            this.toolStripMenuItem10.Tag = "11";
            this.toolStripMenuItem10.Text = "Driver Temperature(Avg)";
            this.toolStripMenuItem10.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.ForeColor = Color.White;
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new Size(513, 50);
            this.toolStripMenuItem22.Tag = "12";
            this.toolStripMenuItem22.Text = "Driver Temperature(Peak)";
            this.toolStripMenuItem22.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem27
            // 
            this.toolStripMenuItem27.ForeColor = Color.White;
            this.toolStripMenuItem27.Name = "toolStripMenuItem27";
            this.toolStripMenuItem27.Size = new Size(513, 50);
            this.toolStripMenuItem27.Text = "Luminaire Temperature(Avg)";
            this.toolStripMenuItem27.Click += new EventHandler(this.anaOption1_Click);
            // 
            // toolStripMenuItem28
            // 
            this.toolStripMenuItem28.ForeColor = Color.White;
            this.toolStripMenuItem28.Name = "toolStripMenuItem28";
            this.toolStripMenuItem28.Size = new Size(513, 50);
            this.toolStripMenuItem28.Text = "Luminaire Temperature(Peak)";
            this.toolStripMenuItem28.Click += new EventHandler(this.anaOption1_Click);
            // 
            // driverErrorCountToolStripMenuItem
            // 
            this.driverErrorCountToolStripMenuItem.ForeColor = Color.White;
            this.driverErrorCountToolStripMenuItem.Name = "driverErrorCountToolStripMenuItem";
            this.driverErrorCountToolStripMenuItem.Size = new Size(513, 50);
            this.driverErrorCountToolStripMenuItem.Text = "Driver Error Count";
            // 
            // luminaireErrorCountToolStripMenuItem
            // 
            this.luminaireErrorCountToolStripMenuItem.ForeColor = Color.White;
            this.luminaireErrorCountToolStripMenuItem.Name = "luminaireErrorCountToolStripMenuItem";
            this.luminaireErrorCountToolStripMenuItem.Size = new Size(513, 50);
            this.luminaireErrorCountToolStripMenuItem.Text = "Luminaire Error Count";
            // 
            // disOpt5
            // 
            this.disOpt5.BackColor = Color.FromArgb(67, 71, 74);
            this.disOpt5.Font = new Font("Segoe UI", 24F);
            this.disOpt5.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.disableFilterToolStripMenuItem,
            this.showCO2ToolStripMenuItem,
            this.pieupPowerToolStripMenuItem});
            this.disOpt5.LayoutStyle = ToolStripLayoutStyle.Table;
            this.disOpt5.Name = "contextMenuStrip1";
            this.disOpt5.Size = new Size(298, 204);
            this.disOpt5.Closing += new ToolStripDropDownClosingEventHandler(this.displayOptions_Closing);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.ForeColor = Color.White;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(297, 50);
            this.toolStripMenuItem1.Tag = "11";
            this.toolStripMenuItem1.Text = "Auto Range ";
            this.toolStripMenuItem1.Click += new EventHandler(this.toolStripMenuItem1_Click);
            // 
            // disableFilterToolStripMenuItem
            // 
            this.disableFilterToolStripMenuItem.ForeColor = Color.White;
            this.disableFilterToolStripMenuItem.Name = "disableFilterToolStripMenuItem";
            this.disableFilterToolStripMenuItem.Size = new Size(297, 50);
            this.disableFilterToolStripMenuItem.Text = "Disable Filter";
            this.disableFilterToolStripMenuItem.Click += new EventHandler(this.disableFilterToolStripMenuItem_Click);
            // 
            // showCO2ToolStripMenuItem
            // 
            this.showCO2ToolStripMenuItem.ForeColor = Color.White;
            this.showCO2ToolStripMenuItem.Name = "showCO2ToolStripMenuItem";
            this.showCO2ToolStripMenuItem.Size = new Size(297, 50);
            this.showCO2ToolStripMenuItem.Text = "CO2 Emission";
            this.showCO2ToolStripMenuItem.Click += new EventHandler(this.showCO2ToolStripMenuItem_Click);
            // 
            // pieupPowerToolStripMenuItem
            // 
            this.pieupPowerToolStripMenuItem.ForeColor = Color.White;
            this.pieupPowerToolStripMenuItem.Name = "pieupPowerToolStripMenuItem";
            this.pieupPowerToolStripMenuItem.Size = new Size(297, 50);
            this.pieupPowerToolStripMenuItem.Text = "Pile-up Power";
            this.pieupPowerToolStripMenuItem.Click += new EventHandler(this.pieupPowerToolStripMenuItem_Click);
            // 
            // mainDisplay
            // 
            this.mainDisplay.BackColor = Color.Transparent;
            this.mainDisplay.Controls.Add(this.label2);
            this.mainDisplay.Controls.Add(this.digitA0);
            this.mainDisplay.Controls.Add(this.digitA1);
            this.mainDisplay.Controls.Add(this.digitA2);
            this.mainDisplay.Controls.Add(this.opPanel);
            this.mainDisplay.Controls.Add(this.button1);
            this.mainDisplay.Controls.Add(this.label6);
            this.mainDisplay.Controls.Add(this.anaCharts);
            this.mainDisplay.Controls.Add(this.digitA3);
            this.mainDisplay.Controls.Add(this.digitA4);
            this.mainDisplay.Controls.Add(this.digitA5);
            this.mainDisplay.Controls.Add(this.label3);
            this.mainDisplay.Controls.Add(this.digitA7);
            this.mainDisplay.Controls.Add(this.label4);
            this.mainDisplay.Controls.Add(this.digitA6);
            this.mainDisplay.Location = new Point(9, 71);
            this.mainDisplay.Name = "mainDisplay";
            this.mainDisplay.Size = new Size(1284, 867);
            this.mainDisplay.TabIndex = 105;
            // 
            // EMSDailyStatisticSubPage
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScrollMargin = new Size(0, 30);
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(67, 71, 74);
            this.Controls.Add(this.mainDisplay);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.Font = new Font("Segoe UI", 24F);
            this.Margin = new Padding(30, 3, 3, 3);
            this.Name = "EMSDailyStatisticSubPage";
            this.Padding = new Padding(30, 15, 0, 0);
            this.Size = new Size(1103, 633);
            this.Resize += new EventHandler(this.EMSDailyStatisticSubPage_Resize);
            ((ISupportInitialize)(this.anaCharts)).EndInit();
            this.opPanel.ResumeLayout(false);
            this.disOpt1.ResumeLayout(false);
            this.disOpt2.ResumeLayout(false);
            this.disOpt3.ResumeLayout(false);
            this.disOpt4.ResumeLayout(false);
            this.disOpt5.ResumeLayout(false);
            this.mainDisplay.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
