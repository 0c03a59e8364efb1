/*
 * Shows energy, power, temperature and dimming figures for the gears of one region or of all
 * regions. setConfigurationFile or changeAppearance build the region buttons, and a click fills
 * the shared gears list and asks for a worker pass. The worker sums live per-gear readings, adds
 * up recent EMS summaries, draws eight bitmaps and publishes everything to the cur* fields under
 * lock(this). The UI timer then moves those fields onto the controls. EMSDaemon's single
 * gear-update handler points at onGearChange, so a change to a monitored gear asks for another
 * pass, and doOnFocus and doOnLeave attach and detach that handler.
 */
#region Using Directives

using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#endregion

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// Energy page for the selected region, or for all regions. A background worker gathers the
    /// data and renders the charts, and a 1 s UI timer copies the results to the labels and picture
    /// boxes.
    /// </summary>
    public class EMSEnergySubPage : UserControl, PageOptionInterface
    {
        #region Attributes

        /// <summary>
        /// Its only read is the null test in setConfigurationFile, which tells the first call apart
        /// from later ones.
        /// </summary>
        MivanorConfiguration cnfFile;

        /// <summary>
        /// Source of the region buttons and gear lists. While it is null, only the "All" button
        /// exists and every worker pass returns before publishing anything.
        /// </summary>
        UIConfiguration uiFile;

        /// <summary>
        /// Gears of the current selection. setSelectedRegion replaces its contents under
        /// lock(this), and updateData2 works on a copy, so the list object itself is never swapped.
        /// </summary>
        List<DALI102Gear> gears = new List<DALI102Gear>();

        /// <summary>
        /// Live sums over the gears' current EMS readings, published by updateData2 and shown in
        /// the top-left labels.
        /// </summary>
        double curTotalInputVA;
        double curTotalInputPower;
        double curTotalOutputPower;
        double curTotalConversionLoss;
        double curTotalStandbyPower;

        /// <summary>
        /// Averages over the gear count, left at 0 when no gear is selected.
        /// </summary>
        double curInputVoltage;
        double curInputFrequency;

        /// <summary>
        /// Highest live driver temperature across the gears. It stays -100 when the selection is
        /// empty.
        /// </summary>
        double curHighestDriverTemperature;
        /// <summary>
        /// Average live driver temperature. When the newest summary has records, its own average
        /// replaces this value. It is shown in label9.
        /// </summary>
        double curTemperatueAvg;
        /// <summary>
        /// Highest driver or luminaire temperature found in the kept summaries. It stays -100 when
        /// there are none, and it is shown in label7.
        /// </summary>
        double curHighestTemperatureAvg;

        /// <summary>
        /// Sums over the kept summaries. Of these, timerTask shows only the lumen time, the driver
        /// energy and the lumen sum.
        /// </summary>
        long curDriverTimeSum;
        long curLumenTimeSum;
        double curDriverEnergySum;
        double curOutputEnergySum;
        double curOutputLumenSum;
        /// <summary>
        /// Holds the summed maximum input power of the summaries, or -1. timerTask does not show
        /// it.
        /// </summary>
        double curLumenPowerAtMax;
        /// <summary>
        /// Average dimming percentage that drives the oLMPercent text.
        /// </summary>
        double curArcLevelPer;
        /// <summary>
        /// Colour temperature in Kelvin, 0 when no gear reports one.
        /// </summary>
        double curCCTLv;
        /// <summary>
        /// Today's input energy multiplied by the CO2 factor.
        /// </summary>
        double curCo2Today;

        /// <summary>
        /// Bitmaps drawn on the worker thread and swapped in together. timerTask assigns each one
        /// to its picture box once it is non-null.
        /// </summary>
        Bitmap curMainPowerPie;
        Bitmap curMainInputPie;
        Bitmap curAllPowers;
        Bitmap curAllInputs;
        Bitmap curTimeUsage;
        Bitmap curPowerUsage;
        Bitmap curDimLvUsage;
        Bitmap curDrTmpUsage;

        /// <summary>
        /// Starts true so the first timer tick paints. The worker sets it after each pass, and
        /// timerTask clears it.
        /// </summary>
        bool refreshDisplay = true;

        /// <summary>
        /// Number of worker passes still owed. Read and written only under lock(this).
        /// </summary>
        int RenewCount = 0;
        /// <summary>
        /// Non-null while a worker thread runs. It is set and cleared only under lock(this), so at
        /// most one worker exists at a time.
        /// </summary>
        Thread backprocessThread;
        /// <summary>
        /// Bitmap size for both wide charts, taken from allPowerChart, which is 660 by 200 in the
        /// designer.
        /// </summary>
        int allChartWidth;
        int allChartHeight;
        /// <summary>
        /// Bitmap size for the four small usage charts. All four tdjp boxes are 580 by 130, so
        /// tdjpPowerUsage's size serves for each of them.
        /// </summary>
        int charWidth;
        int charHeight;

        List<Label> labels = new List<Label>();

        Label[] TopLeftLabel;

        Label[] TopLeftText;

        Label[] TopRightLabel;

        Label[] TopRightText;

        /// <summary>
        /// Index 0 is the "All" button and index i + 1 is uiFile.Regions[i]. Each button's Tag
        /// holds its own index.
        /// </summary>
        List<Button> regOptions = new List<Button>();

        /// <summary>
        /// These defaults are replaced in the constructor by regAll's size, which is 256 by 50 with
        /// the designer values.
        /// </summary>
        int btnheight = 50;
        int btnwidth = 200;

        Pen whitepen = new Pen(Color.Gray, 1);

        Brush btnTextBrush = new SolidBrush(Color.White);

        /// <summary>
        /// Caption of the first region button. renewDisplayFace passes the current value to
        /// getDisplayText and stores the result.
        /// </summary>
        string tmpStr = "All";

        /// <summary>
        /// Null stands for all regions.
        /// </summary>
        UICnfRegion selectedRegion = null;

        #endregion
        #region Constructors

        /// <summary>
        /// The constructor builds the controls, then calls renewDisplayFace. At that point uiFile
        /// is still null, so only the "All" button is built, and the pass that starts returns at
        /// once and ends the thread with RenewCount at 0.
        /// </summary>
        public EMSEnergySubPage()
        {
            InitializeComponent();
            // Chart and button sizes are taken from the designer controls before renewDisplayFace,
            // which already builds buttons and starts a worker pass.
            allChartWidth = allPowerChart.Width;
            allChartHeight = allPowerChart.Height;
            charWidth = tdjpPowerUsage.Width;
            charHeight = tdjpPowerUsage.Height;
            TopLeftLabel = new Label[] { label3, label4, label6, label10, label8 };
            TopLeftText = new Label[] { appPower, inpPower, outPower, stbPower, cnvLoss };
            TopRightLabel = new Label[] { label17, label15, label13, label1, label12 };
            TopRightText = new Label[] { inpVlt, inpFrq, inpPFV, drTemp, co2Emm };
            // regAll is hidden in the designer and serves only as a template for the size, font
            // and position of the generated buttons.
            btnheight = regAll.Height;
            btnwidth = regAll.Width;
            renewDisplayFace();
        }

        #endregion
        #region Method <current>/changeAppearance

        /// <summary>
        /// tmpStr must be translated before changeAppearance, because that call rebuilds the
        /// buttons and the first one uses this text.
        /// </summary>
        public void renewDisplayFace()
        {
            DisplayLanguage.roundDisplayTextByTag(this);
            tmpStr = DisplayLanguage.getDisplayText("P5_T4", tmpStr);
            changeAppearance();
        }

        /// <summary>
        /// Rebuilding the region list always re-selects the first button, so an appearance change
        /// resets the selection to all regions. regOptions[0] always exists because
        /// updateRegionList always adds it.
        /// </summary>
        public void changeAppearance()
        {
            // Applies ColorUtil.TextColor to each label on panel1, so that a colour theme change
            // reaches every caption and value.
            appPower.ForeColor = ColorUtil.TextColor;
            label13.ForeColor = ColorUtil.TextColor;
            inpPFV.ForeColor = ColorUtil.TextColor;
            label15.ForeColor = ColorUtil.TextColor;
            inpFrq.ForeColor = ColorUtil.TextColor;
            label17.ForeColor = ColorUtil.TextColor;
            inpVlt.ForeColor = ColorUtil.TextColor;
            label10.ForeColor = ColorUtil.TextColor;
            stbPower.ForeColor = ColorUtil.TextColor;
            label8.ForeColor = ColorUtil.TextColor;
            cnvLoss.ForeColor = ColorUtil.TextColor;
            label6.ForeColor = ColorUtil.TextColor;
            outPower.ForeColor = ColorUtil.TextColor;
            label4.ForeColor = ColorUtil.TextColor;
            inpPower.ForeColor = ColorUtil.TextColor;
            label3.ForeColor = ColorUtil.TextColor;
            label9.ForeColor = ColorUtil.TextColor;
            oLMPercent.ForeColor = ColorUtil.TextColor;
            label5.ForeColor = ColorUtil.TextColor;
            label2.ForeColor = ColorUtil.TextColor;
            label11.ForeColor = ColorUtil.TextColor;
            olEnergy.ForeColor = ColorUtil.TextColor;
            olLumen.ForeColor = ColorUtil.TextColor;
            label16.ForeColor = ColorUtil.TextColor;
            label18.ForeColor = ColorUtil.TextColor;
            label1.ForeColor = ColorUtil.TextColor;
            drTemp.ForeColor = ColorUtil.TextColor;
            oLMCCTK.ForeColor = ColorUtil.TextColor;
            label7.ForeColor = ColorUtil.TextColor;
            co2Emm.ForeColor = ColorUtil.TextColor;
            label12.ForeColor = ColorUtil.TextColor;
            // This must come before updateRegionList, because updateSceneButtonSelection paints
            // the unselected buttons with this BackColor.
            this.BackColor = ColorUtil.BackColor;
            btnTextBrush = new SolidBrush(ColorUtil.TextColor);
            regAll.ForeColor = ColorUtil.TextColor;
            regAll.FlatAppearance.MouseOverBackColor = ColorUtil.ButtonFlatOnOver;
            regAll.FlatAppearance.MouseDownBackColor = ColorUtil.ButtonFlatOnDown;
            updateRegionList();
            onRegionSelected(regOptions[0], null);
            // Makes the next tick rewrite the labels in the new colours with the last published
            // values, without waiting for the new pass.
            refreshDisplay = true;
        }

        #endregion
        #region Methods <related to configuration file>

        /// <summary>
        /// cnfFile is null only before the first call. So the region buttons are built and "All" is
        /// selected only once, and later calls keep the current selection.
        /// </summary>
        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            bool init_region = (cnfFile == null);
            this.cnfFile = cfn;
            this.uiFile = uif;
            // This is a plain assignment, so it replaces whichever handler another page had set on
            // the daemon.
            EMSDaemon.DeamonGearUpdateEvent = new EMSDaemon.ProcessHandler(this.onGearChange);
            refreshDisplay = true;
            if (!init_region) return;
            updateRegionList();
            onRegionSelected(regOptions[0], null);
        }

        /// <summary>
        /// Handlers are detached before the old buttons are removed, so discarded buttons keep no
        /// reference to this page.
        /// </summary>
        private void updateRegionList()
        {
            for (int i = 0; i < regOptions.Count; i++)
            {
                regOptions[i].Click -= new System.EventHandler(this.onRegionSelected);
                panel2.Controls.Remove(regOptions[i]);
            }
            regOptions.Clear();
            // Tag 0 marks this button as the all-regions choice.
            Button firstAll = generateButtonObject(tmpStr, 0);
            regOptions.Add(firstAll);
            panel2.Controls.Add(firstAll);
            firstAll.Click += new System.EventHandler(this.onRegionSelected);
            if (uiFile != null && uiFile.Regions != null)
            {
                for (int i = 0; i < uiFile.Regions.Count; i++)
                {
                    // Region i gets index i + 1, which onRegionSelected maps back to Regions[i].
                    Button tmpbtn = generateButtonObject(uiFile.Regions[i].Name, i + 1);
                    regOptions.Add(tmpbtn);
                    panel2.Controls.Add(tmpbtn);
                    tmpbtn.Click += new System.EventHandler(this.onRegionSelected);
                    panel2.Controls.Add(regOptions[i + 1]);
                }
            }
        }

        /// <summary>
        /// Tag 0, or an index beyond the region list, selects no region, which means all regions.
        /// Buttons with an index above 0 exist only when uiFile.Regions was present.
        /// </summary>
        private void onRegionSelected(object sender, EventArgs e)
        {
            if (sender == null || !(sender is Button)) return;
            Button thisbtn = (Button)sender;
            // The unboxing works because generateButtonObject always stores an int in Tag.
            int realind = (int)thisbtn.Tag;
            selectedRegion = null;
            if (realind > 0 && realind <= uiFile.Regions.Count)
            {
                selectedRegion = uiFile.Regions[realind - 1];
            }
            setSelectedRegion(selectedRegion);
            updateSceneButtonSelection(thisbtn);
        }

        /// <summary>
        /// Highlights the given button with ButtonFlatOnDown and resets all others to the page
        /// BackColor. Buttons are matched by reference.
        /// </summary>
        private void updateSceneButtonSelection(Button vl)
        {
            for (int i = 0; i < regOptions.Count; i++)
            {
                if (regOptions[i] == vl)
                {
                    regOptions[i].BackColor = ColorUtil.ButtonFlatOnDown;
                }
                else
                {
                    regOptions[i].BackColor = BackColor;
                }
            }
        }

        /// <summary>
        /// Stacks buttons below regAll. With the designer values, Top = 18 + (6 + 6 + 50) * index,
        /// so index 2 sits at 142. Tag holds the index that onRegionSelected casts back to int.
        /// </summary>
        private Button generateButtonObject(string btntxt, int orderIndex)
        {
            Button returnObj = new Button();
            returnObj.Height = btnheight;
            returnObj.Width = btnwidth;
            // Left comes from regAll's left margin, 20 with the designer values, and not from
            // regAll.Left, which is 16.
            returnObj.Left = regAll.Margin.Left;
            returnObj.Top = regAll.Top
                    + (regAll.Margin.Bottom + regAll.Margin.Top + returnObj.Height) * orderIndex;
            returnObj.Font = regAll.Font;
            returnObj.Tag = orderIndex;
            ColorUtil.generateButtonObject(returnObj, btntxt, true);
            return returnObj;
        }

        /// <summary>
        /// Only members with DALI_DATA are monitored. For "all", the list is built outside the
        /// lock and swapped in, so the lock is held briefly. A gear listed in several regions is
        /// added once per region. If uiFile or its Regions is null, the current list is left
        /// unchanged.
        /// </summary>
        private void setSelectedRegion(UICnfRegion regs)
        {
            if (regs == null)
            {
                if (uiFile != null && uiFile.Regions != null)
                {
                    List<DALI102Gear> tmpgears = new List<DALI102Gear>();
                    foreach (UICnfRegion tmpreg in uiFile.Regions)
                    {
                        foreach (UICnfDeviceAccessParameter unit in tmpreg.MemberUIs)
                        {
                            if (unit.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                            {
                                tmpgears.Add(unit.MemberGear);
                            }
                        }
                    }
                    lock (this)
                    {
                        gears.Clear();
                        gears.AddRange(tmpgears);
                    }
                }
            }
            else
            {
                // For a single region, the list is cleared and refilled inside the lock, so a
                // worker copy never sees it half built.
                lock (this)
                {
                    gears.Clear();
                    foreach (UICnfDeviceAccessParameter unit in regs.MemberUIs)
                    {
                        if (unit.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA))
                        {
                            gears.Add(unit.MemberGear);
                        }
                    }
                }
            }
            // Only one worker runs at a time. If it already exists, this just queues another pass.
            // For example, three requests during a running pass raise RenewCount from 1 to 4, so
            // four passes run in total.
            lock (this)
            {
                if (backprocessThread == null)
                {
                    RenewCount = 1;
                    backprocessThread = new Thread(this.updateData);
                    backprocessThread.Start();
                }
                else
                {
                    RenewCount += 1;
                }
            }
        }

        public void doOnFocus()
        {
            // Makes this page the receiver of gear updates while it has focus.
            EMSDaemon.DeamonGearUpdateEvent = new EMSDaemon.ProcessHandler(this.onGearChange);
            // Set here and cleared in doOnLeave, so it is true only while this page has focus.
            EMSDaemon.OnPageReadAll = true;
        }

        /// <summary>
        /// Delegate equality compares target and method, so this clears the handler only if it
        /// still points at this page. A handler set by another page stays in place.
        /// </summary>
        public void doOnLeave()
        {
            if (EMSDaemon.DeamonGearUpdateEvent == new EMSDaemon.ProcessHandler(this.onGearChange))
                EMSDaemon.DeamonGearUpdateEvent = null;
            EMSDaemon.OnPageReadAll = false;
        }

        /// <summary>
        /// This is the handler installed on EMSDaemon. It uses the same start-or-queue step as
        /// setSelectedRegion.
        /// </summary>
        private void onGearChange(DALI102Gear gr)
        {
            // A change to a gear outside the current selection queues no pass.
            if (!gears.Contains(gr)) return;
            lock (this)
            {
                if (backprocessThread == null)
                {
                    RenewCount = 1;
                    backprocessThread = new Thread(this.updateData);
                    backprocessThread.Start();
                }
                else
                {
                    RenewCount += 1;
                }
            }
        }

        /// <summary>
        /// Worker loop for the single background thread. Each pass decrements RenewCount and the
        /// thread exits only when it reaches zero, so every request that arrives during a pass adds
        /// one more pass. If a pass throws, the thread field is cleared so that the next request
        /// starts a new thread and resets the count to 1.
        /// </summary>
        private void updateData()
        {
            try
            {
                while (true)
                {
                    // A pass that returns early, for example while uiFile is null, still counts as
                    // one completed pass.
                    updateData2();
                    lock (this)
                    {
                        RenewCount -= 1;
                        if (RenewCount <= 0)
                        {
                            backprocessThread = null;
                            break;
                        }
                    }
                }
            }
            catch (Exception sx)
            {
                lock (this)
                {
                    backprocessThread = null;
                }
                // Logged through UtilClass, unlike display errors, which timer1_Tick writes to its
                // own file.
                UtilClass.logError(sx);
            }
        }

        /// <summary>
        /// Computes every value into locals and draws all bitmaps off the UI thread. It then swaps
        /// them into the cur* fields in one locked block, so timerTask never shows values from two
        /// different passes. Returns without touching anything while uiFile is null.
        /// </summary>
        private void updateData2()
        {
            if (this.gears == null) return;
            if (uiFile == null) return;
            // Works on a copy taken under lock(this), so a region change during the pass cannot
            // modify the list being enumerated.
            List<DALI102Gear> gears;
            lock (this)
            {
                gears = new List<DALI102Gear>(this.gears);
            }
            double totalInputVA = 0;
            double totalInputPower = 0;
            double totalOutputPower = 0;
            double totalConversionLoss = 0;
            double totalStandby = 0;
            double inputVoltage = 0;
            double inputFrequency = 0;
            double arclvinPer = 0;
            double acts_cct = 0;
            int cct_count = 0;
            long totalDriverUsage = 0;
            long totalLumenUsage = 0;
            double totalDriverEnergy = 0;
            double totalOutputEnergy = 0;
            double totalOutputLumenPower = 0;
            double highestTemperature = -100;
            double highestDriverTemperature = -100;
            int totalRecordCount = 0;
            // Sum of TotalInputMaxPower over the kept summaries. It is compared only with the
            // output energy sum when curLumenPowerAtMax is set.
            double maxInputPower = 0;

            double total_carbon_today = 0;

            double op_drivertempFixed = 0;
            double op_lumentempFixed = 0;

            // Default CO2 factor, used when the configured CO2eKW text does not parse as a double.
            double factorCO2TokW = 0.5;

            // Taken once, so every summary is tested against the same moment.
            DateTime timeNow = DateTime.Now;

            // TryParse writes 0 to its out argument on failure, so the 0.5 default has to be
            // restored here.
            if (!double.TryParse(ConfigurationFile.EnergyManagerParameters.CO2eKW, out factorCO2TokW))
                factorCO2TokW = 0.5;

            double tmp = 0;
            int tmpInd = 0;
            foreach (DALI102Gear tmpGear in gears)
            {
                // Reads one gear's values under that gear's own lock, so they come from a single
                // state as long as writers also lock the gear.
                lock (tmpGear)
                {
                    //different items than page3
                    tmp = tmpGear.EMSData.getInputApparentPower();
                    totalInputVA += tmp;
                    double theactive;
                    theactive = tmpGear.EMSData.getInputActivePower();
                    totalInputPower += theactive;
                    double theoutput;
                    theoutput = tmpGear.EMSData.getOutputPower();
                    totalOutputPower += theoutput;
                    // A gear with zero output counts its whole active input as standby. Otherwise
                    // only a positive input-output difference counts as conversion loss. For
                    // example, 10 W in and 8 W out adds 2 W of loss. Output above input adds
                    // nothing.
                    if (theoutput == 0)
                        totalStandby += theactive;
                    else if (theactive - theoutput > 0)
                        totalConversionLoss += theactive - theoutput;

                    //moved from page3
                    tmp = tmpGear.EMSData.getDriverInputVoltage();
                    inputVoltage += tmp;
                    tmp = tmpGear.EMSData.getDriverInputFrequency();
                    inputFrequency += tmp;
                    tmpInd = tmpGear.EMSData.getDriverTemperature();
                    op_drivertempFixed += tmpInd;
                    // This keeps the highest driver temperature across gears.
                    // The -100 start lets any reading win, and with no gears the value stays -100.
                    if (highestDriverTemperature < tmpInd)
                        highestDriverTemperature = tmpInd;
                    tmpInd = tmpGear.EMSData.getLuminaireTemperature();
                    op_lumentempFixed += tmpInd;

                    // Level 255 adds nothing to the sum but still counts in the gears.Count
                    // divisor below.
                    if (tmpGear.ArcLevel < 255) arclvinPer += DALI102Gear.getDimmingPercentage(tmpGear.ArcLevel);
                    // Only gears in colour-temperature mode add to the CCT sum and its count.
                    if (tmpGear.DT8Color.CurrentColorType == DALI209Color.COLOR_TYPE_COLOR_TEMPERATURE)
                    {
                        acts_cct += tmpGear.DT8Color.currentCTinKelvin();
                        cct_count++;
                    }
                }
            }
            // Without gears, the sums stay 0 and are not divided. The CCT average divides only by
            // the gears that reported a colour temperature.
            if (gears.Count > 0)
            {
                // The sums become averages. For example, two gears at 230 V and 232 V give 231 V.
                inputVoltage /= gears.Count;
                inputFrequency /= gears.Count;
                op_drivertempFixed /= gears.Count;
                op_lumentempFixed /= gears.Count;

                arclvinPer /= gears.Count;
                if (cct_count > 0)
                    acts_cct /= cct_count;
                else acts_cct = 0;
            }

            // Requests 24 * (60 / period) + 2 records. With a period of 15 this is 98. The
            // division is integer, so a period above 60 yields just 2, and a period of 0 throws
            // DivideByZeroException.
            var records = EMSDaemon.ems.getLastRecordsOfGears(gears.ToArray(),
                    24 * (60 / EMSDaemon.ems.EMSSavePeriod) + 2);

            // totalMinutes is used as a count of summaries. Analysis is asked for 98, and at most
            // 96 are kept.
            int totalMinutes = 96;
            List<EMSSummaryData> analText = EMSSummaryData.analysisGernalEMSRecordsOfAll(gears, records,
                EMSDaemon.ems.EMSSavePeriod, totalMinutes + 2);
            // Keeps only the newest 96 summaries by dropping the surplus from the front. The last
            // entry is then treated as the most recent.
            if (analText.Count > totalMinutes)
            {
                analText.RemoveRange(0, analText.Count - totalMinutes);
            }
            foreach (EMSSummaryData sd in analText)
            {
                if (sd.isOnTheSameDate(timeNow))
                    total_carbon_today += sd.InputEnergy;
                // These sums cover all kept summaries, whatever their date, unlike the CO2 total
                // above.
                totalDriverUsage += sd.DriverUsedTime;
                totalLumenUsage += sd.LumenUsedTime;
                totalDriverEnergy += sd.InputEnergy;
                totalOutputEnergy += sd.OutputEnergy;
                totalOutputLumenPower += sd.OutputLumenHour;
                // One maximum covers both the driver and the luminaire readings of each summary.
                if (highestTemperature < sd.HighestDriverTemperature)
                    highestTemperature = sd.HighestDriverTemperature;
                if (highestTemperature < sd.HighestLumenTemperature)
                    highestTemperature = sd.HighestLumenTemperature;
                totalRecordCount += sd.RecordCount;
                maxInputPower += sd.TotalInputMaxPower;
            }
            if (analText.Count > 0)
            {
                int indexOfLast = analText.Count - 1;
                EMSSummaryData recent1hrs = analText[indexOfLast];
                // The most recent summary replaces the live averages for CCT, dimming level and
                // temperature. Its CCT field is averaged and then inverted: an average of 250
                // gives 1000000 / 250 = 4000 K. The > 0 test keeps that division away from zero.
                if (recent1hrs.RecordCount > 0)
                {
                    if (recent1hrs.DimmingCTInKelvin / recent1hrs.RecordCount > 0)
                        acts_cct = 1000000 / (recent1hrs.DimmingCTInKelvin / recent1hrs.RecordCount);
                    arclvinPer = recent1hrs.DimmingLv / recent1hrs.RecordCount;
                    op_drivertempFixed = recent1hrs.DriverTemperature / recent1hrs.RecordCount;
                }
            }

            // Only these seven fields feed the two pie charts. DriverTemperature gets the highest
            // live driver temperature, not the average.
            EMSSummaryData showData = new EMSSummaryData();
            showData.InputApparentVA = totalInputVA;
            showData.InputPower = totalInputPower;
            showData.OutputPower = totalOutputPower;
            showData.StandbyPower = totalStandby;
            showData.ConversionLossPower = totalConversionLoss;
            showData.DriverTemperature = highestDriverTemperature;
            showData.InputVoltage = inputVoltage;
            // Both pies use pictureBox1's size. pictureBox2 has the same 258 by 251 size in the
            // designer.
            Bitmap orgMainPowerPie = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawer.drawMainPowerPie(orgMainPowerPie, pictureBox1.Width, pictureBox1.Height, showData);
            Bitmap orgMainInputPie = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            ChartDrawer.drawMainInputPie(orgMainInputPie, pictureBox1.Width, pictureBox1.Height, showData);
            Bitmap orgAllPowerChart = new Bitmap(allChartWidth, allChartHeight);
            ChartDrawer.drawMainPowerChart(orgAllPowerChart, allChartWidth, allChartHeight, analText);
            Bitmap orgAllInputChart = new Bitmap(allChartWidth, allChartHeight);
            ChartDrawer.drawMainInputChart(orgAllInputChart, allChartWidth, allChartHeight, analText);
            Bitmap orgTimmingUsage = new Bitmap(charWidth, charHeight);

            // Only the time-usage chart receives the gear count in addition to the summaries.
            ChartDrawer.drawTimmingUsage(orgTimmingUsage, charWidth, charHeight, analText, gears.Count);
            Bitmap orgPowerUsage = new Bitmap(charWidth, charHeight);
            ChartDrawer.drawPowerUsage(orgPowerUsage, charWidth, charHeight, analText);
            Bitmap orgDimLvUsage = new Bitmap(charWidth, charHeight);
            ChartDrawer.drawDimmingLvUsage(orgDimLvUsage, charWidth, charHeight, analText);
            Bitmap orgDrTmpUsage = new Bitmap(charWidth, charHeight);
            ChartDrawer.drawTemperatureUsage(orgDrTmpUsage, charWidth, charHeight, analText);

            GC.Collect();
            lock (this)
            {
                curTotalInputVA = totalInputVA;
                curTotalInputPower = totalInputPower;
                curTotalOutputPower = totalOutputPower;
                curTotalStandbyPower = totalStandby;
                curTotalConversionLoss = totalConversionLoss;
                curInputVoltage = inputVoltage;
                curInputFrequency = inputFrequency;
                curHighestDriverTemperature = highestDriverTemperature;
                curTemperatueAvg = op_drivertempFixed;
                curHighestTemperatureAvg = highestTemperature;
                curArcLevelPer = arclvinPer;
                curCCTLv = acts_cct;
                // Only summaries dated today count toward CO2. For example, 3 units of input
                // energy at the 0.5 factor give 1.5.
                curCo2Today = total_carbon_today * factorCO2TokW;
                curMainPowerPie = orgMainPowerPie;
                curMainInputPie = orgMainInputPie;
                curAllPowers = orgAllPowerChart;
                curAllInputs = orgAllInputChart;
                curDriverTimeSum = totalDriverUsage;
                curLumenTimeSum = totalLumenUsage;
                curDriverEnergySum = totalDriverEnergy;
                curOutputEnergySum = totalOutputEnergy;
                curOutputLumenSum = totalOutputLumenPower;
                // -1 marks that output energy is not below the summed maximum input power.
                if (curOutputEnergySum < maxInputPower)
                {
                    curLumenPowerAtMax = maxInputPower;
                }
                else curLumenPowerAtMax = -1;
                curTimeUsage = orgTimmingUsage;
                curPowerUsage = orgPowerUsage;
                curDimLvUsage = orgDimLvUsage;
                curDrTmpUsage = orgDrTmpUsage;
                refreshDisplay = true;
            }
        }

        #endregion
        #region Methods <timer>

        /// <summary>
        /// Any display failure is appended, with its inner exceptions, to ErrorLog_LastAlpha.txt in
        /// the working folder. The timer keeps ticking.
        /// </summary>
        private void timer1_Tick(System.Object sender, System.EventArgs e)
        {
            // WinForms raises this on the UI thread, so timerTask may write to the controls
            // directly.
            try
            {
                timerTask();
            }
            catch (Exception mx)
            {
                // The file is opened in append mode, so entries build up across runs.
                using (StreamWriter sw = new StreamWriter(
                    ConfigurationFile.getWorkingFolder() + "\\ErrorLog_LastAlpha.txt", true))
                {

                    sw.WriteLine("-----------------------------------------------------------------------------");
                    sw.WriteLine("Date : " + DateTime.Now.ToString());
                    sw.WriteLine();
                    // Walks the InnerException chain from the outermost exception inward, writing
                    // the type, message and stack trace of each.
                    while (mx != null)
                    {
                        sw.WriteLine(mx.GetType().FullName);
                        sw.WriteLine("Message : " + mx.Message);
                        sw.WriteLine("StackTrace : " + mx.StackTrace);
                        mx = mx.InnerException;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI timer every 1000 ms but repaints only when a pass has set refreshDisplay.
        /// It reads the cur* fields under the same lock the worker writes them with.
        /// </summary>
        private void timerTask()
        {
            // refreshDisplay starts true, so the first tick shows the zero values before any pass
            // has published: "0.00VA", "Off" and dashes for CCT.
            if (!refreshDisplay)
            {
                return;
            }
            lock (this)
            {
                string driverTemp_Display;
                string lumenTemp_Display;
                string abinHigestTemp_Display;
                // Temperatures of 100 and above drop the decimal by truncation, so 123.7 shows
                // "123". The driver value switches only above 100.
                if (curHighestDriverTemperature > 100) driverTemp_Display = ((int)curHighestDriverTemperature).ToString();
                else driverTemp_Display = curHighestDriverTemperature.ToString("0.0");
                if (curTemperatueAvg >= 100) lumenTemp_Display = ((int)curTemperatueAvg).ToString();
                else lumenTemp_Display = curTemperatueAvg.ToString("0.0");
                if (curHighestTemperatureAvg >= 100) abinHigestTemp_Display = ((int)curHighestTemperatureAvg).ToString();
                else abinHigestTemp_Display = curHighestTemperatureAvg.ToString("0.0");

                // Two decimals with unit suffixes, so 12.345 W of input shows "12.35W".
                appPower.Text = curTotalInputVA.ToString("0.00") + "VA";
                inpPower.Text = curTotalInputPower.ToString("0.00") + "W";
                outPower.Text = curTotalOutputPower.ToString("0.00") + "W";
                cnvLoss.Text = curTotalConversionLoss.ToString("0.00") + "W";
                stbPower.Text = curTotalStandbyPower.ToString("0.00") + "W";

                inpVlt.Text = curInputVoltage.ToString("0.00") + "V";
                inpFrq.Text = curInputFrequency.ToString("0.0") + "Hz";
                // Power factor is active over apparent power, e.g. 90 W / 100 VA = 0.90. With zero
                // VA it shows "0.00" instead of dividing.
                if (curTotalInputVA > 0)
                {
                    inpPFV.Text = (curTotalInputPower / curTotalInputVA).ToString("0.00");
                }
                else inpPFV.Text = "0.00";

                drTemp.Text = driverTemp_Display + "C";

                // label9 shows the average driver temperature, and label7 shows the highest
                // summary temperature. Their designer placeholders are replaced on the first
                // paint.
                label9.Text = lumenTemp_Display + "C";
                label7.Text = ", Top: " + abinHigestTemp_Display + "C";


                // At 100 or above it shows "100%", from 10 up to 100 one decimal, exactly 0 "Off",
                // and anything else two decimals, e.g. "5.25%".
                if (curArcLevelPer >= 100)
                    oLMPercent.Text = "100%";
                else if (curArcLevelPer >= 10)
                    oLMPercent.Text = curArcLevelPer.ToString("0.0") + "%";
                else if (curArcLevelPer == 0)
                    oLMPercent.Text = "Off";
                else oLMPercent.Text = curArcLevelPer.ToString("0.00") + "%";

                // Below 1000, including the 0 left when no gear uses colour temperature, it shows
                // dashes. Otherwise the value is rounded to tens: 4037 becomes "404" + "0K" =
                // "4040K".
                if (curCCTLv < 1000)
                    oLMCCTK.Text = ", CCT: ----K";
                else
                    oLMCCTK.Text = ", CCT: " + (curCCTLv / 10).ToString("0") + "0K";

                co2Emm.Text = DisplayTextFormat.convertCarton(curCo2Today);
                // Until a pass completes, the picture boxes keep whatever image they had.
                if (curMainPowerPie != null) pictureBox1.Image = curMainPowerPie;
                if (curMainInputPie != null) pictureBox2.Image = curMainInputPie;

                if (curAllPowers != null) allPowerChart.Image = curAllPowers;
                if (curAllInputs != null) allInputChart.Image = curAllInputs;
                if (curTimeUsage != null) tdjpTimeUsage.Image = curTimeUsage;
                if (curPowerUsage != null) tdjpPowerUsage.Image = curPowerUsage;
                if (curDimLvUsage != null) tdjpDimLvUsage.Image = curDimLvUsage;
                if (curDrTmpUsage != null) tdjpTemperatures.Image = curDrTmpUsage;

                double pertmp = 0;
                // gears is read inside lock(this), so its count matches the list the last
                // setSelectedRegion wrote.
                if (gears != null && gears.Count > 0)
                {
                    // Divisor is 60 * gears * (period * 24 * 4). With a period of 15 and 2 gears
                    // it is 172800, so a lumen time sum of 43200 shows 25.0%.
                    long tmpintv = 60 * gears.Count * (EMSDaemon.ems.EMSSavePeriod * 24 * 4);
                    pertmp = (curLumenTimeSum * 100.0) / tmpintv;

                }
                label11.Text = pertmp.ToString("0.0") + "%";
                double tmpd = curDriverEnergySum;

                // The energy sum over the kept summaries is formatted by DisplayTextFormat.
                olEnergy.Text = DisplayTextFormat.convertEnergy(tmpd);
                // Divides by the records per hour, which is 4 for a period of 15, using integer 60
                // / period.
                tmpd = curOutputLumenSum / (60 / EMSDaemon.ems.EMSSavePeriod);
                olLumen.Text = DisplayTextFormat.convertLumenHour(tmpd);
                // The flag is cleared inside the same lock the worker sets it under. A pass that
                // publishes after this block therefore sets it again and is shown on the next
                // tick.
                refreshDisplay = false;
            }
        }

        #endregion

        /// <summary>
        /// timer1 was created with the components container, so disposing components also disposes
        /// the timer and ends its ticks.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region MyRegion

        /// <summary>
        /// Container that owns timer1.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Fills the area right of panel2 and holds every label and chart. With AutoScroll on,
        /// controls outside its 848 by 754 start size are reached by scrolling.
        /// </summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// The two pie charts. Both bitmaps are drawn at pictureBox1's size.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// tdjpTimeUsage, tdjpPowerUsage, tdjpDimLvUsage and tdjpTemperatures all share the 580 by
        /// 130 size held in charWidth and charHeight.
        /// </summary>
        private System.Windows.Forms.PictureBox tdjpTimeUsage;

        private System.Windows.Forms.PictureBox tdjpPowerUsage;

        private System.Windows.Forms.Label appPower;

        /// <summary>
        /// The designer enables this timer with a 1000 ms interval, so ticks need no start call
        /// from this class.
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Labels whose Tag holds a P5_T key form the captions. The value labels next to them carry
        /// no Tag and get their text from timerTask.
        /// </summary>
        private System.Windows.Forms.Label label13;

        private System.Windows.Forms.Label inpPFV;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Label inpFrq;

        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Label inpVlt;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.Label stbPower;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.Label cnvLoss;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label outPower;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Label inpPower;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label oLMPercent;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label2;

        /// <summary>
        /// The two wide charts, drawn at allChartWidth by allChartHeight.
        /// </summary>
        private System.Windows.Forms.PictureBox allInputChart;

        private System.Windows.Forms.PictureBox allPowerChart;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.Label olEnergy;

        private System.Windows.Forms.Label label16;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.PictureBox tdjpTemperatures;

        private System.Windows.Forms.PictureBox tdjpDimLvUsage;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label drTemp;

        private System.Windows.Forms.Label oLMCCTK;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label olLumen;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.Label co2Emm;

        /// <summary>
        /// Docked left and 280 wide. It hosts regAll and all generated region buttons.
        /// </summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Hidden template button. Its size, margins, font and Top set the layout of every
        /// generated region button.
        /// </summary>
        private System.Windows.Forms.Button regAll;

        /// <summary>
        /// Creates every control, places the labels and charts on panel1 and regAll on panel2, and
        /// enables timer1. It has to run before the constructor reads the control sizes and before
        /// any region button is generated from regAll.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panel1 = new System.Windows.Forms.Panel();
            label12 = new System.Windows.Forms.Label();
            co2Emm = new System.Windows.Forms.Label();
            olLumen = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            oLMCCTK = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            drTemp = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            olEnergy = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label18 = new System.Windows.Forms.Label();
            tdjpTemperatures = new System.Windows.Forms.PictureBox();
            tdjpDimLvUsage = new System.Windows.Forms.PictureBox();
            label9 = new System.Windows.Forms.Label();
            oLMPercent = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            allInputChart = new System.Windows.Forms.PictureBox();
            allPowerChart = new System.Windows.Forms.PictureBox();
            label13 = new System.Windows.Forms.Label();
            inpPFV = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            inpFrq = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            inpVlt = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            stbPower = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            cnvLoss = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            outPower = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            inpPower = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            appPower = new System.Windows.Forms.Label();
            tdjpTimeUsage = new System.Windows.Forms.PictureBox();
            tdjpPowerUsage = new System.Windows.Forms.PictureBox();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            timer1 = new System.Windows.Forms.Timer(components);
            panel2 = new System.Windows.Forms.Panel();
            regAll = new System.Windows.Forms.Button();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tdjpTemperatures).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tdjpDimLvUsage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)allInputChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)allPowerChart).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tdjpTimeUsage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tdjpPowerUsage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.AllowDrop = true;
            panel1.AutoScroll = true;
            panel1.AutoScrollMargin = new System.Drawing.Size(0, 30);
            panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(label12);
            panel1.Controls.Add(co2Emm);
            panel1.Controls.Add(olLumen);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(oLMCCTK);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(drTemp);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(olEnergy);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(tdjpTemperatures);
            panel1.Controls.Add(tdjpDimLvUsage);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(oLMPercent);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(allInputChart);
            panel1.Controls.Add(allPowerChart);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(inpPFV);
            panel1.Controls.Add(label15);
            panel1.Controls.Add(inpFrq);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(inpVlt);
            panel1.Controls.Add(label10);
            panel1.Controls.Add(stbPower);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(cnvLoss);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(outPower);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(inpPower);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(appPower);
            panel1.Controls.Add(tdjpTimeUsage);
            panel1.Controls.Add(tdjpPowerUsage);
            panel1.Controls.Add(pictureBox2);
            panel1.Controls.Add(pictureBox1);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(280, 0);
            panel1.Name = "panel1";
            panel1.Padding = new System.Windows.Forms.Padding(80, 0, 80, 0);
            panel1.Size = new System.Drawing.Size(848, 754);
            panel1.TabIndex = 36;
            // 
            // label12
            // 
            label12.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label12.ForeColor = System.Drawing.Color.White;
            label12.Location = new System.Drawing.Point(999, 190);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(237, 40);
            label12.TabIndex = 103;
            label12.Tag = "P5_T29";
            label12.Text = "CO2 Today:";
            // 
            // co2Emm
            // 
            co2Emm.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            co2Emm.ForeColor = System.Drawing.Color.White;
            co2Emm.Location = new System.Drawing.Point(1242, 190);
            co2Emm.Name = "co2Emm";
            co2Emm.Size = new System.Drawing.Size(180, 40);
            co2Emm.TabIndex = 102;
            co2Emm.Text = "0.00kg";
            // 
            // olLumen
            // 
            olLumen.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            olLumen.ForeColor = System.Drawing.Color.White;
            olLumen.Location = new System.Drawing.Point(454, 748);
            olLumen.Name = "olLumen";
            olLumen.Size = new System.Drawing.Size(188, 50);
            olLumen.TabIndex = 101;
            // 
            // label7
            // 
            label7.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label7.ForeColor = System.Drawing.Color.White;
            label7.Location = new System.Drawing.Point(1138, 537);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(250, 50);
            label7.TabIndex = 100;
            label7.Text = ", Max: 555.5C";
            // 
            // oLMCCTK
            // 
            oLMCCTK.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            oLMCCTK.ForeColor = System.Drawing.Color.White;
            oLMCCTK.Location = new System.Drawing.Point(454, 537);
            oLMCCTK.Name = "oLMCCTK";
            oLMCCTK.Size = new System.Drawing.Size(188, 50);
            oLMCCTK.TabIndex = 99;
            oLMCCTK.Text = ", 100K";
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(999, 147);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(237, 40);
            label1.TabIndex = 98;
            label1.Tag = "P5_T28";
            label1.Text = "Driver Temp.:";
            // 
            // drTemp
            // 
            drTemp.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            drTemp.ForeColor = System.Drawing.Color.White;
            drTemp.Location = new System.Drawing.Point(1242, 147);
            drTemp.Name = "drTemp";
            drTemp.Size = new System.Drawing.Size(180, 40);
            drTemp.TabIndex = 97;
            drTemp.Text = "0.00";
            // 
            // label11
            // 
            label11.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = System.Drawing.Color.White;
            label11.Location = new System.Drawing.Point(1001, 748);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(387, 50);
            label11.TabIndex = 96;
            label11.Text = "%";
            // 
            // olEnergy
            // 
            olEnergy.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            olEnergy.ForeColor = System.Drawing.Color.White;
            olEnergy.Location = new System.Drawing.Point(279, 748);
            olEnergy.Name = "olEnergy";
            olEnergy.Size = new System.Drawing.Size(169, 50);
            olEnergy.TabIndex = 95;
            // 
            // label16
            // 
            label16.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = System.Drawing.Color.White;
            label16.Location = new System.Drawing.Point(735, 748);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(260, 50);
            label16.TabIndex = 94;
            label16.Tag = "P5_T33";
            label16.Text = "Time Usage:";
            // 
            // label18
            // 
            label18.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label18.ForeColor = System.Drawing.Color.White;
            label18.Location = new System.Drawing.Point(13, 748);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(260, 50);
            label18.TabIndex = 93;
            label18.Tag = "P5_T32";
            label18.Text = "Energy, Lumen:";
            // 
            // tdjpTemperatures
            // 
            tdjpTemperatures.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tdjpTemperatures.Location = new System.Drawing.Point(735, 590);
            tdjpTemperatures.Name = "tdjpTemperatures";
            tdjpTemperatures.Size = new System.Drawing.Size(580, 130);
            tdjpTemperatures.TabIndex = 92;
            tdjpTemperatures.TabStop = false;
            // 
            // tdjpDimLvUsage
            // 
            tdjpDimLvUsage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tdjpDimLvUsage.Location = new System.Drawing.Point(13, 590);
            tdjpDimLvUsage.Name = "tdjpDimLvUsage";
            tdjpDimLvUsage.Size = new System.Drawing.Size(580, 130);
            tdjpDimLvUsage.TabIndex = 91;
            tdjpDimLvUsage.TabStop = false;
            // 
            // label9
            // 
            label9.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = System.Drawing.Color.White;
            label9.Location = new System.Drawing.Point(1001, 537);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(131, 50);
            label9.TabIndex = 90;
            label9.Text = "555.5C";
            // 
            // oLMPercent
            // 
            oLMPercent.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            oLMPercent.ForeColor = System.Drawing.Color.White;
            oLMPercent.Location = new System.Drawing.Point(279, 537);
            oLMPercent.Name = "oLMPercent";
            oLMPercent.Size = new System.Drawing.Size(169, 50);
            oLMPercent.TabIndex = 89;
            oLMPercent.Text = "100%";
            // 
            // label5
            // 
            label5.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.White;
            label5.Location = new System.Drawing.Point(735, 537);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(260, 50);
            label5.TabIndex = 88;
            label5.Tag = "P5_T31";
            label5.Text = "Temperatures:";
            // 
            // label2
            // 
            label2.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(13, 537);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(260, 50);
            label2.TabIndex = 87;
            label2.Tag = "P5_T30";
            label2.Text = "Dimming Level:";
            // 
            // allInputChart
            // 
            allInputChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            allInputChart.Location = new System.Drawing.Point(735, 300);
            allInputChart.Name = "allInputChart";
            allInputChart.Size = new System.Drawing.Size(660, 200);
            allInputChart.TabIndex = 86;
            allInputChart.TabStop = false;
            // 
            // allPowerChart
            // 
            allPowerChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            allPowerChart.Location = new System.Drawing.Point(13, 300);
            allPowerChart.Name = "allPowerChart";
            allPowerChart.Size = new System.Drawing.Size(660, 200);
            allPowerChart.TabIndex = 85;
            allPowerChart.TabStop = false;
            // 
            // label13
            // 
            label13.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = System.Drawing.Color.White;
            label13.Location = new System.Drawing.Point(999, 104);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(237, 40);
            label13.TabIndex = 84;
            label13.Tag = "P5_T27";
            label13.Text = "Power Factor:";
            // 
            // inpPFV
            // 
            inpPFV.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inpPFV.ForeColor = System.Drawing.Color.White;
            inpPFV.Location = new System.Drawing.Point(1242, 104);
            inpPFV.Name = "inpPFV";
            inpPFV.Size = new System.Drawing.Size(180, 40);
            inpPFV.TabIndex = 83;
            inpPFV.Text = "0.00";
            // 
            // label15
            // 
            label15.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label15.ForeColor = System.Drawing.Color.White;
            label15.Location = new System.Drawing.Point(999, 61);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(237, 40);
            label15.TabIndex = 82;
            label15.Tag = "P5_T26";
            label15.Text = "Input Frequency:";
            // 
            // inpFrq
            // 
            inpFrq.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inpFrq.ForeColor = System.Drawing.Color.White;
            inpFrq.Location = new System.Drawing.Point(1242, 61);
            inpFrq.Name = "inpFrq";
            inpFrq.Size = new System.Drawing.Size(180, 40);
            inpFrq.TabIndex = 81;
            inpFrq.Text = "0Hz";
            // 
            // label17
            // 
            label17.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label17.ForeColor = System.Drawing.Color.White;
            label17.Location = new System.Drawing.Point(999, 18);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(237, 40);
            label17.TabIndex = 80;
            label17.Tag = "P5_T25";
            label17.Text = "Input Voltage:";
            // 
            // inpVlt
            // 
            inpVlt.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inpVlt.ForeColor = System.Drawing.Color.White;
            inpVlt.Location = new System.Drawing.Point(1242, 18);
            inpVlt.Name = "inpVlt";
            inpVlt.Size = new System.Drawing.Size(180, 40);
            inpVlt.TabIndex = 79;
            inpVlt.Text = "0V";
            // 
            // label10
            // 
            label10.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label10.ForeColor = System.Drawing.Color.White;
            label10.Location = new System.Drawing.Point(277, 147);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(237, 40);
            label10.TabIndex = 78;
            label10.Tag = "P5_T23";
            label10.Text = "Standby Power:";
            // 
            // stbPower
            // 
            stbPower.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            stbPower.ForeColor = System.Drawing.Color.White;
            stbPower.Location = new System.Drawing.Point(520, 147);
            stbPower.Name = "stbPower";
            stbPower.Size = new System.Drawing.Size(180, 40);
            stbPower.TabIndex = 77;
            stbPower.Text = "0W";
            // 
            // label8
            // 
            label8.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label8.ForeColor = System.Drawing.Color.White;
            label8.Location = new System.Drawing.Point(277, 190);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(237, 40);
            label8.TabIndex = 76;
            label8.Tag = "P5_T24";
            label8.Text = "Conversion Lose:";
            // 
            // cnvLoss
            // 
            cnvLoss.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cnvLoss.ForeColor = System.Drawing.Color.White;
            cnvLoss.Location = new System.Drawing.Point(520, 190);
            cnvLoss.Name = "cnvLoss";
            cnvLoss.Size = new System.Drawing.Size(180, 40);
            cnvLoss.TabIndex = 75;
            cnvLoss.Text = "0W";
            // 
            // label6
            // 
            label6.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = System.Drawing.Color.White;
            label6.Location = new System.Drawing.Point(277, 104);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(237, 40);
            label6.TabIndex = 74;
            label6.Tag = "P5_T22";
            label6.Text = "Output Power:";
            // 
            // outPower
            // 
            outPower.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            outPower.ForeColor = System.Drawing.Color.White;
            outPower.Location = new System.Drawing.Point(520, 104);
            outPower.Name = "outPower";
            outPower.Size = new System.Drawing.Size(180, 40);
            outPower.TabIndex = 73;
            outPower.Text = "0W";
            // 
            // label4
            // 
            label4.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(277, 61);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(237, 40);
            label4.TabIndex = 72;
            label4.Tag = "P5_T21";
            label4.Text = "Input Power:";
            // 
            // inpPower
            // 
            inpPower.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            inpPower.ForeColor = System.Drawing.Color.White;
            inpPower.Location = new System.Drawing.Point(520, 61);
            inpPower.Name = "inpPower";
            inpPower.Size = new System.Drawing.Size(180, 40);
            inpPower.TabIndex = 71;
            inpPower.Text = "0W";
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(277, 18);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(237, 40);
            label3.TabIndex = 70;
            label3.Tag = "P5_T20";
            label3.Text = "Apparent Power:";
            // 
            // appPower
            // 
            appPower.Font = new System.Drawing.Font("Segoe UI", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            appPower.ForeColor = System.Drawing.Color.White;
            appPower.Location = new System.Drawing.Point(520, 18);
            appPower.Name = "appPower";
            appPower.Size = new System.Drawing.Size(180, 40);
            appPower.TabIndex = 69;
            appPower.Text = "9999.00W";
            // 
            // tdjpTimeUsage
            // 
            tdjpTimeUsage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tdjpTimeUsage.Location = new System.Drawing.Point(735, 801);
            tdjpTimeUsage.Name = "tdjpTimeUsage";
            tdjpTimeUsage.Size = new System.Drawing.Size(580, 130);
            tdjpTimeUsage.TabIndex = 58;
            tdjpTimeUsage.TabStop = false;
            // 
            // tdjpPowerUsage
            // 
            tdjpPowerUsage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tdjpPowerUsage.Location = new System.Drawing.Point(13, 801);
            tdjpPowerUsage.Name = "tdjpPowerUsage";
            tdjpPowerUsage.Size = new System.Drawing.Size(580, 130);
            tdjpPowerUsage.TabIndex = 57;
            tdjpPowerUsage.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pictureBox2.Location = new System.Drawing.Point(735, 18);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(258, 251);
            pictureBox2.TabIndex = 42;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pictureBox1.Location = new System.Drawing.Point(13, 18);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(258, 251);
            pictureBox1.TabIndex = 37;
            pictureBox1.TabStop = false;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.Controls.Add(regAll);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(280, 754);
            panel2.TabIndex = 38;
            // 
            // regAll
            // 
            regAll.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            regAll.FlatAppearance.BorderSize = 0;
            regAll.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(103, 109, 114);
            regAll.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(85, 90, 94);
            regAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            regAll.Font = new System.Drawing.Font("Segoe UI", 18F);
            regAll.ForeColor = System.Drawing.Color.White;
            regAll.Location = new System.Drawing.Point(16, 18);
            regAll.Margin = new System.Windows.Forms.Padding(20, 6, 3, 6);
            regAll.Name = "regAll";
            regAll.Size = new System.Drawing.Size(256, 50);
            regAll.TabIndex = 89;
            regAll.Text = "ALL";
            regAll.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            regAll.Visible = false;
            // 
            // EMSEnergySubPage
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.FromArgb(67, 71, 74);
            Controls.Add(panel1);
            Controls.Add(panel2);
            Font = new System.Drawing.Font("Segoe UI", 24F);
            Margin = new System.Windows.Forms.Padding(8, 9, 8, 9);
            Name = "EMSEnergySubPage";
            Size = new System.Drawing.Size(1128, 754);
            panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)tdjpTemperatures).EndInit();
            ((System.ComponentModel.ISupportInitialize)tdjpDimLvUsage).EndInit();
            ((System.ComponentModel.ISupportInitialize)allInputChart).EndInit();
            ((System.ComponentModel.ISupportInitialize)allPowerChart).EndInit();
            ((System.ComponentModel.ISupportInitialize)tdjpTimeUsage).EndInit();
            ((System.ComponentModel.ISupportInitialize)tdjpPowerUsage).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
