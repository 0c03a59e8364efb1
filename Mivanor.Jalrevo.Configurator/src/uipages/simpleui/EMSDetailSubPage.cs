/*
 * Shows a read-only table with one row for each DALI gear that has EMS data and the DALI_DATA
 * option. It walks every region of the UI configuration and formats live input, output,
 * temperature and counter values next to the last saved record. A one-second timer redraws the
 * table only while the control is visible. A countdown inside updateDisplay empties the cached
 * last records so storage is queried again. setConfigurationFile must run first, because
 * updateDisplay returns at once while uiFile is null. doOnFocus and doOnLeave set and clear
 * EMSDaemon.OnPageReadAll, so the flag is on only while this page holds focus.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.ems;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.uipages.daemons;
using mivanor.jalrevo.uipages.simpleui.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.uipages.simpleui
{
    /// <summary>
    /// One line per luminaire that reports DALI data: the live values the EMS daemon read into
    /// the cached gear, and the last record EMSLocalManager saved for it. Redrawn every second
    /// while shown; the saved records are read again every 30 s.
    /// </summary>
    public class EMSDetailSubPage : UserControl, PageOptionInterface
    {
        /// <summary>
        /// Set only by setConfigurationFile; while it is null every updateDisplay call returns
        /// without touching the list.
        /// </summary>
        UIConfiguration uiFile;

        private ListView list = new ListView();
        private Timer timer1 = new Timer();
        /// <summary>
        /// Calls left before lastRecords is emptied. Its start value of 0 makes the very first
        /// update clear the cache and reset the count to 30.
        /// </summary>
        private int recordCounter = 0;
        /// <summary>
        /// Newest saved record per gear, or null when the gear has none. The query then runs once
        /// per gear per cache cycle instead of on every one-second redraw.
        /// </summary>
        private Dictionary<DALI102Gear, EMSRecord> lastRecords = new Dictionary<DALI102Gear, EMSRecord>();
        /// <summary>
        /// English captions in column order. renewDisplayFace runs them through DisplayLanguage
        /// before building the columns. Input and Output, at indexes 3 and 4, are widened because
        /// each packs three values.
        /// </summary>
        private string[] heads = { "Luminaire", "Region", "Level", "Input", "Output", "Temperature",
            "Driver Time", "Light-on Time", "Light-on Count", "Energy", "Last Record" };

        public EMSDetailSubPage()
        {
            Font = new Font("Segoe UI", 14F);
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.BorderStyle = BorderStyle.None;
            list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            Controls.Add(list);
            timer1.Interval = 1000;
            // The timer keeps ticking while the page is hidden but skips the redraw, so a hidden
            // page costs no gear reads.
            timer1.Tick += delegate (object sender, EventArgs e) { if (Visible) updateDisplay(); };
            timer1.Enabled = true;
            // Builds the columns once at construction; no rows appear until a configuration has
            // been set.
            renewDisplayFace();
        }

        public void renewDisplayFace()
        {
            // The heads array is passed to DisplayLanguage before the columns are rebuilt from it,
            // so the columns take whatever texts it holds after this call.
            DisplayLanguage.setDisplayText(heads, "P5_T35");
            list.Font = new Font(DisplayLanguage.FontName, Font.Size);
            // Clearing first means a language or face change rebuilds the header instead of
            // appending a second set of columns.
            list.Columns.Clear();
            foreach (string h in heads)
            {
                list.Columns.Add(h, 160);
            }
            list.Columns[3].Width = list.Columns[4].Width = 260;
            changeAppearance();
        }

        public void changeAppearance()
        {
            BackColor = ColorUtil.BackColor;
            list.BackColor = ColorUtil.BackColor;
            list.ForeColor = ColorUtil.TextColor;
        }

        public void setConfigurationFile(MivanorConfiguration cfn, UIConfiguration uif)
        {
            uiFile = uif;
            // Resetting the countdown makes the update below drop every cached record, so none
            // left over from the previous configuration is shown.
            recordCounter = 0;
            updateDisplay();
        }

        public void doOnFocus()
        {
            EMSDaemon.OnPageReadAll = true;
        }

        public void doOnLeave()
        {
            EMSDaemon.OnPageReadAll = false;
        }

        /// <summary>
        /// The light-on time and count are the resettable ones or the lifetime ones, as
        /// ConfigurationFile.DetailPageShowResettableValues says. A gear listed in several regions
        /// shows once, under its first region.
        /// </summary>
        public void updateDisplay()
        {
            if (uiFile == null) return;
            // The test reads the value before the decrement, so the clearing call sets 30, the
            // next 30 calls count it down to 0, and the call after that clears again; the cache
            // lives for 31 calls.
            if (recordCounter-- <= 0)
            {
                recordCounter = 30;
                lastRecords.Clear();
            }
            List<string[]> rows = new List<string[]>();
            List<DALI102Gear> shown = new List<DALI102Gear>();
            foreach (UICnfRegion reg in uiFile.Regions)
            {
                foreach (UICnfDeviceAccessParameter dev in reg.MemberUIs)
                {
                    DALI102Gear gr = dev.MemberGear;
                    // A gear is only marked as shown after the DALI_DATA check below, so if its
                    // first region entry lacks the option, a later region whose entry has it can
                    // still list it.
                    if (gr == null || gr.EMSData == null || shown.Contains(gr)) continue;
                    if (!dev.UIControlOptions.Contains(UICnfDeviceAccessParameter.UIControlOption.DALI_DATA)) continue;
                    shown.Add(gr);
                    DALIData dt = gr.EMSData;
                    if (!lastRecords.ContainsKey(gr))
                    {
                        // Only one record is asked for and the last element of the result is
                        // taken. An empty result caches null, which shows as dashes and is not
                        // queried again until the next clear.
                        List<EMSRecord> recs = EMSDaemon.ems.getLastRecordsWithGearID(gr, 1);
                        lastRecords[gr] = recs.Count > 0 ? recs[recs.Count - 1] : null;
                    }
                    EMSRecord last = lastRecords[gr];
                    // Read on every row, so switching the setting takes effect on the next
                    // one-second redraw.
                    bool resettable = ConfigurationFile.DetailPageShowResettableValues;
                    // Cells follow the order of heads. An arc level of 255 or above shows dashes
                    // instead of a percentage. Last Record joins the record time with its stored
                    // energy reading.
                    rows.Add(new string[] {
                        gr.DisplayName, reg.Name,
                        gr.ArcLevel >= 255 ? "---" : DALI102Gear.getDimmingPercentageInText(gr.ArcLevel),
                        dt.getDriverInputVoltage(0).ToString("0.0") + "V " + dt.getDriverInputFrequency(0).ToString("0.0") + "Hz " + DisplayTextFormat.convertPower(dt.getInputActivePower(0)),
                        dt.getLuminaireVoltage(0).ToString("0.0") + "V " + dt.getLuminaireCurrent(0).ToString("0.0") + "mA " + DisplayTextFormat.convertPower(dt.getOutputPower(0)),
                        dt.getDriverTemperature(0).ToString() + "°C",
                        dt.getDriverRunningTimeInString(""),
                        resettable ? dt.getLuminaireTurnOnTimeInString("") : dt.getLuminaireTurnOnLifeTimeInString(""),
                        (resettable ? dt.getLuminaireTurnOnCount(0) : dt.getLuminaireTurnOnLifeCount(0)).ToString(),
                        DisplayTextFormat.convertEnergy(dt.getInputActiveAccumatedEnergy(0)),
                        last == null ? "---" : last.getRecordTime().ToString("yyyy-MM-dd HH:mm ") + DisplayTextFormat.convertEnergy(last.getInputActiveAccumatedEnergy(0))
                    });
                }
            }
            // The shared helper from EMSRegionStateSubPage puts the collected rows into the list;
            // when no gear qualifies it receives an empty list.
            EMSRegionStateSubPage.showRows(list, rows);
        }
    }
}
