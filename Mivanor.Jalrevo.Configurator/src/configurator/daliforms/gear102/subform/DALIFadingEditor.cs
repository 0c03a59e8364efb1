/*
 * Edits DALI fade rate and fade time for a group of gear devices through several combo boxes,
 * writing each change into every device object and queuing a send to the gateway.
 * changeWorkingObject binds the devices and gateway, rebuilds the target time list with addAndSort
 * and fills the controls from the first device. The editable target time box is matched through
 * changeFadingTime to one kind of fade. The separate fade time boxes write their selected index
 * directly and redraw the target text with updateTargetFadingTime. Each edit queues
 * BackendUpdateRoutine, which reads the device values and sends them per channel, while the shared
 * stopHandleEvents flag keeps programmatic selection changes from counting as user edits.
 */
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.configurator.util;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.daliforms.gear102.subform
{
    /// <summary>
    /// Panel that edits fade settings for one or more DALI102Gear at once. Every edit is written to
    /// all devices in actDevice, but the displayed values come from the first device only.
    /// </summary>
    public class DALIFadingEditor : UserControl, LanguagChangable
    {
        /// <summary>
        /// The list positions of dlFdTime, dlFdRate and ledFastTime are the level numbers stored in
        /// the device. The tables must therefore be loaded in their order and never sorted.
        /// </summary>
        public DALIFadingEditor()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the language lookup replaces texts on
            // controls that must already exist.
            changeLanguageTextAtPost();
            // Clearing first means the list positions start at 0, so position i holds FadeTime[i]
            // and can be stored as level i.
            dlFdTime.Items.Clear();
            for (int i = 0; i < FadingTimeCalculator.FadeTime.Length; i++)
            {
                dlFdTime.Items.Add(FadingTimeCalculator.FadeTime[i]);
            }
            dlFdRate.Items.Clear();
            for (int j = 0; j < FadingTimeCalculator.FadeRate.Length; j++)
            {
                dlFdRate.Items.Add(FadingTimeCalculator.FadeRate[j]);
            }
            ledFastTime.Items.Clear();
            for (int k = 0; k < FadingTimeCalculator.FastFadeTimeLv.Length; k++)
            {
                ledFastTime.Items.Add(FadingTimeCalculator.FastFadeTimeLv[k]);
            }
        }

        /// <summary>
        /// Builds the target time choices. It starts from FadingTimeLv, adds fast fade levels (t1)
        /// and extended values (t2) whose numeric value is not already present, and then sorts them
        /// ascending by value.
        /// </summary>
        public string[] addAndSort(bool t1, bool t2)
        {
            // The result always starts with every FadingTimeLv entry, even when both flags are
            // false; only the extra entries depend on t1 and t2.
            string[] _fadingTimeLv = FadingTimeCalculator.FadingTimeLv;
            var list = new System.Collections.Generic.List<string>();
            list.AddRange(_fadingTimeLv);
            if (t1)
            {
                double a;
                double b;
                for (int i = 0; i < FadingTimeCalculator.FastFadeTimeLv.Length; i++)
                {
                    // Parsing uses the current culture. A string that fails to parse counts as 0,
                    // so it both matches 0 and sorts to the front.
                    double.TryParse(FadingTimeCalculator.FastFadeTimeLv[i], out a);
                    // A fast fade entry is skipped when any value already in the list parses to
                    // the same number. For example, if both tables held an entry parsing to 1,
                    // only the FadingTimeLv copy would stay.
                    bool found = false;
                    for (int j = 0; j < list.Count; j++)
                    {
                        double.TryParse(list[j], out b);
                        if (a == b)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        list.Add(FadingTimeCalculator.FastFadeTimeLv[i]);
                    }
                }
            }
            if (t2)
            {
                double c;
                // For each k from 1 to 16 this adds k * 0.1, k, k * 10 and k * 60 seconds, the
                // four extended multipliers. For example, k = 3 gives 0.3, 3, 30 and 180.
                for (int k = 1; k < 17; k++)
                {
                    // The duplicate check runs against the growing list, so whole-number values
                    // added for an earlier k are found again. For example, k = 1 adds 10 and 60,
                    // so k = 10 skips its second step 10 and k = 6 skips its ten-second step 60.
                    double tenthSteps = 0.1 * (double)k;
                    double secondSteps = (double)k;
                    double tenSecondSteps = (double)(10 * k);
                    double minuteSteps = (double)(60 * k);
                    bool hasTenthSteps = false;
                    bool hasSecondSteps = false;
                    bool hasTenSecondSteps = false;
                    bool hasMinuteSteps = false;
                    for (int l = 0; l < list.Count; l++)
                    {
                        double.TryParse(list[l], out c);
                        if (tenthSteps == c)
                        {
                            hasTenthSteps = true;
                        }
                        if (secondSteps == c)
                        {
                            hasSecondSteps = true;
                        }
                        if (tenSecondSteps == c)
                        {
                            hasTenSecondSteps = true;
                        }
                        if (minuteSteps == c)
                        {
                            hasMinuteSteps = true;
                        }
                    }
                    if (!hasTenthSteps)
                    {
                        // New values are formatted with the current culture, the same culture the
                        // TryParse calls use, so they sort by the same numbers.
                        list.Add(tenthSteps.ToString());
                    }
                    if (!hasSecondSteps)
                    {
                        list.Add(secondSteps.ToString());
                    }
                    if (!hasTenSecondSteps)
                    {
                        list.Add(tenSecondSteps.ToString());
                    }
                    if (!hasMinuteSteps)
                    {
                        list.Add(minuteSteps.ToString());
                    }
                }
            }
            // Exchange sort, O(n²), by parsed value. Equal values keep no guaranteed order.
            for (int m = 0; m < list.Count; m++)
            {
                for (int n = m + 1; n < list.Count; n++)
                {
                    double valueM;
                    // Both values are parsed again on every inner pass because a swap replaces
                    // list[m], so a value read before the inner loop would be stale.
                    double.TryParse(list[m], out valueM);
                    double valueN;
                    double.TryParse(list[n], out valueN);
                    if (valueM > valueN)
                    {
                        string value = list[m];
                        list[m] = list[n];
                        list[n] = value;
                    }
                }
            }
            // The strings keep their source format, so table entries and generated values such as
            // "0.3" can look different in the same list.
            return list.ToArray();
        }

        /// <summary>
        /// Shows the effective fade time of the first device. FadeTime wins if nonzero, then
        /// FastFadeTime (device type 6 only), then the extended pair. A multiplier above 4 leaves
        /// the text unchanged.
        /// </summary>
        private void updateTargetFadingTime()
        {
            // Without a first device there is nothing to show, so the current text is kept.
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null)
            {
                return;
            }
            // The single fade time boxes change one field without zeroing the others, so several
            // fields can be nonzero at once. This order then decides which one is shown.
            if (actDevice[0].FadeTime != 0)
            {
                // The level indexes the same table the constructor loads into dlFdTime, so the
                // level and the list position must stay aligned.
                targetFadeTime.Text = FadingTimeCalculator.FadingTimeLv[(int)actDevice[0].FadeTime];
                return;
            }
            // A nonzero FastFadeTime is ignored for devices without type 6, and display falls
            // through to the extended pair.
            if (actDevice[0].hasDeviceType(6) && actDevice[0].FastFadeTime != 0)
            {
                targetFadeTime.Text = FadingTimeCalculator.FastFadeTimeLv[(int)actDevice[0].FastFadeTime];
                return;
            }
            if (actDevice[0].ExtFadeTimeMultiplier != 0)
            {
                // The multiplier values 1 to 4 line up with the dlExtFTMPlier entries "0.1 second"
                // to "1 minute". "F3" always gives three decimals, so these texts differ in form
                // from the table strings above.
                if (actDevice[0].ExtFadeTimeMultiplier == 1)
                {
                    // Base index b stands for the value b + 1 (dlExtFTMPlnd lists "1".."16"). For
                    // example, multiplier 4 with base 2 gives 60 * 3 = 180.000.
                    targetFadeTime.Text = (0.1 * (double)(actDevice[0].ExtFadeTimeBase + 1)).ToString("F3");
                }
                if (actDevice[0].ExtFadeTimeMultiplier == 2)
                {
                    targetFadeTime.Text = (1.0 * (double)(actDevice[0].ExtFadeTimeBase + 1)).ToString("F3");
                }
                if (actDevice[0].ExtFadeTimeMultiplier == 3)
                {
                    targetFadeTime.Text = (10.0 * (double)(actDevice[0].ExtFadeTimeBase + 1)).ToString("F3");
                }
                if (actDevice[0].ExtFadeTimeMultiplier == 4)
                {
                    targetFadeTime.Text = (60.0 * (double)(actDevice[0].ExtFadeTimeBase + 1)).ToString("F3");
                    return;
                }
            }
            else
            {
                // Only a zero multiplier reaches this branch, so a nonzero ExtFadeTimeBase alone
                // still shows "0.000".
                targetFadeTime.Text = "0.000";
            }
        }

        /// <summary>
        /// Callers must set stopHandleEvents first. The SelectedIndex assignments here would
        /// otherwise run the handlers of those boxes, which write the index to every device and
        /// queue their own sends. The controls end up showing the match made for the last device in
        /// the array.
        /// </summary>
        private void changeFadingTime(string txtvl)
        {
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // Each entry is a source number that findSourceDALI may search. Entries for kinds
                // of fade a device does not have are overwritten with 0 below.
                int[] searchingSources = new int[]
                {
                    0,
                    1,
                    2,
                    3,
                    4,
                    5
                };
                // Below version 20 only sources 0 and 1 remain, because the extended fade controls
                // are hidden for such devices.
                if (actDevice[i].getVersionInInt() < 20)
                {
                    // The overwritten entries take the value 0, so those slots name source 0 again
                    // instead of an extended multiplier.
                    searchingSources[2] = 0;
                    searchingSources[3] = 0;
                    searchingSources[4] = 0;
                    searchingSources[5] = 0;
                }
                if (!actDevice[i].hasDeviceType((short)DALIGearTypes.LEDLamp))
                {
                    searchingSources[1] = 0;
                }
                // Sources 0 and 1 fill FadeTime and FastFadeTime. Any other source n sets
                // ExtFadeTimeMultiplier to n - 1, with lv as ExtFadeTimeBase. For example, source
                // 3 with lv 4 gives multiplier 2 ("1 second") and base 4, which
                // updateTargetFadingTime shows as 1.0 * (4 + 1) = 5.000.
                FadingTimeCalculator fadingTimeCalculator = FadingTimeCalculator.findSourceDALI(txtvl, searchingSources);
                // Each branch zeroes the other three fields, so a device holds at most one nonzero
                // fade setting. updateTargetFadingTime depends on that to pick which one to show.
                if (fadingTimeCalculator == null)
                {
                    // No match clears all four fields. With a zero FadeTime, FastFadeTime and
                    // multiplier, updateTargetFadingTime then shows "0.000" when the box is left.
                    dlFdTime.SelectedIndex = 0;
                    ledFastTime.SelectedIndex = 0;
                    dlExtFTMPlier.SelectedIndex = 0;
                    dlExtFTMPlnd.SelectedIndex = 0;
                    actDevice[i].FadeTime = 0;
                    actDevice[i].ExtFadeTimeMultiplier = 0;
                    actDevice[i].ExtFadeTimeBase = 0;
                    actDevice[i].FastFadeTime = 0;
                }
                else if (fadingTimeCalculator.source == 0)
                {
                    // A level beyond the list clears the selection instead of throwing from the
                    // SelectedIndex setter. The device still gets the level.
                    if (dlFdTime.Items.Count > fadingTimeCalculator.lv)
                    {
                        dlFdTime.SelectedIndex = fadingTimeCalculator.lv;
                    }
                    else
                    {
                        dlFdTime.SelectedIndex = -1;
                    }
                    ledFastTime.SelectedIndex = 0;
                    dlExtFTMPlier.SelectedIndex = 0;
                    dlExtFTMPlnd.SelectedIndex = 0;
                    actDevice[i].FadeTime = (short)fadingTimeCalculator.lv;
                    actDevice[i].ExtFadeTimeMultiplier = 0;
                    actDevice[i].ExtFadeTimeBase = 0;
                    actDevice[i].FastFadeTime = 0;
                }
                else if (fadingTimeCalculator.source == 1)
                {
                    if (ledFastTime.Items.Count > fadingTimeCalculator.lv)
                    {
                        ledFastTime.SelectedIndex = fadingTimeCalculator.lv;
                    }
                    else
                    {
                        ledFastTime.SelectedIndex = -1;
                    }
                    dlFdTime.SelectedIndex = 0;
                    dlExtFTMPlier.SelectedIndex = 0;
                    dlExtFTMPlnd.SelectedIndex = 0;
                    actDevice[i].FadeTime = 0;
                    actDevice[i].ExtFadeTimeMultiplier = 0;
                    actDevice[i].ExtFadeTimeBase = 0;
                    actDevice[i].FastFadeTime = (short)fadingTimeCalculator.lv;
                }
                else
                {
                    dlFdTime.SelectedIndex = 0;
                    ledFastTime.SelectedIndex = 0;
                    // The source minus 1 is the dlExtFTMPlier position. For example, source 5
                    // selects index 4, "1 minute", out of its five entries.
                    if (dlExtFTMPlier.Items.Count > fadingTimeCalculator.source - 1)
                    {
                        dlExtFTMPlier.SelectedIndex = fadingTimeCalculator.source - 1;
                    }
                    else
                    {
                        dlExtFTMPlier.SelectedIndex = -1;
                    }
                    if (dlExtFTMPlnd.Items.Count > fadingTimeCalculator.lv)
                    {
                        // lv is the base index, so position lv shows the value lv + 1 from the
                        // "1".."16" list.
                        dlExtFTMPlnd.SelectedIndex = fadingTimeCalculator.lv;
                    }
                    else
                    {
                        dlExtFTMPlnd.SelectedIndex = -1;
                    }
                    actDevice[i].FadeTime = 0;
                    actDevice[i].ExtFadeTimeMultiplier = (short)(fadingTimeCalculator.source - 1);
                    actDevice[i].ExtFadeTimeBase = (short)fadingTimeCalculator.lv;
                    actDevice[i].FastFadeTime = 0;
                }
            }
        }

        /// <summary>
        /// gr is kept as actDevice, and its first element drives every displayed value. A null or
        /// empty array is still stored, but the controls are left as they were.
        /// </summary>
        public void changeWorkingObject(MivanorGateway gway, DALI102Gear[] gr)
        {
            // Both fields are replaced before the guard, so later sends use the new gateway even
            // when the device array is empty.
            gateway = gway;
            actDevice = gr;
            if (actDevice == null || actDevice.Length < 1 || actDevice[0] == null)
            {
                return;
            }
            // Version and type come from the first device only, and they decide the list content
            // and visibility for the whole group.
            int versionInInt = actDevice[0].getVersionInInt();
            bool technologyled101 = actDevice[0].hasDeviceType(6);
            // The SelectedIndex assignments below fire SelectedIndexChanged. With the flag set,
            // those handlers return before writing the device or queuing a send. The finally block
            // clears the flag even if filling the lists throws.
            stopHandleEvents = true;
            try
            {
                // Extended values are offered only from version 20 on, and fast fade values only
                // for device type 6. This matches the visibility of their controls below.
                string[] items = addAndSort(technologyled101, versionInInt >= 20);
                // Clearing the items can change the selection and text. That is one more reason
                // the flag is set before this point.
                targetFadeTime.Items.Clear();
                targetFadeTime.Items.AddRange(items);
                // The text is written only after the new items are in place, and the edit box
                // keeps it even when no item equals it.
                updateTargetFadingTime();
                lbFFDT.Visible = technologyled101;
                ledFastTime.Visible = technologyled101;
                lbEXFDT.Visible = (versionInInt >= 20);
                label29.Visible = (versionInInt >= 20);
                dlExtFTMPlier.Visible = (versionInInt >= 20);
                dlExtFTMPlnd.Visible = (versionInInt >= 20);
                // Out-of-range stored values clear the selection (-1) instead of throwing.
                if (gr[0].FadeRate >= 0 && dlFdRate.Items.Count > (int)gr[0].FadeRate)
                {
                    dlFdRate.SelectedIndex = (int)gr[0].FadeRate;
                }
                else
                {
                    dlFdRate.SelectedIndex = -1;
                }
                if (gr[0].FadeTime >= 0 && dlFdTime.Items.Count > (int)gr[0].FadeTime)
                {
                    dlFdTime.SelectedIndex = (int)gr[0].FadeTime;
                }
                else
                {
                    dlFdTime.SelectedIndex = -1;
                }
                // dlExtFTMPlier has five entries, so a stored multiplier from 0 to 4 is selected
                // and anything higher clears the box.
                if (gr[0].ExtFadeTimeMultiplier >= 0 && dlExtFTMPlier.Items.Count > (int)gr[0].ExtFadeTimeMultiplier)
                {
                    dlExtFTMPlier.SelectedIndex = (int)gr[0].ExtFadeTimeMultiplier;
                }
                else
                {
                    dlExtFTMPlier.SelectedIndex = -1;
                }
                // dlExtFTMPlnd has sixteen entries, so bases 0 to 15 are selectable.
                if (gr[0].ExtFadeTimeBase >= 0 && dlExtFTMPlnd.Items.Count > (int)gr[0].ExtFadeTimeBase)
                {
                    dlExtFTMPlnd.SelectedIndex = (int)gr[0].ExtFadeTimeBase;
                }
                else
                {
                    dlExtFTMPlnd.SelectedIndex = -1;
                }
            }
            finally
            {
                stopHandleEvents = false;
            }
        }

        /// <summary>
        /// On leaving the box, the text is redrawn from the stored device values. Typed text that
        /// matched no source is replaced by what the device actually holds.
        /// </summary>
        private void targetFadeTime_Leave(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            // Writing the text can select a matching item and raise SelectedIndexChanged. The flag
            // stops that from being handled as a new choice.
            stopHandleEvents = true;
            updateTargetFadingTime();
            stopHandleEvents = false;
        }

        /// <summary>
        /// Wired to SelectedIndexChanged, so it also runs on programmatic selection. That is why it
        /// checks stopHandleEvents.
        /// </summary>
        private void targetFadeTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            // changeFadingTime sets the SelectedIndex of the other boxes. The flag keeps their
            // handlers from writing those indexes back into the devices and queuing sends of their
            // own.
            stopHandleEvents = true;
            // SelectedItem is null when the user typed a value instead of picking one. The typed
            // text is then matched instead.
            if (targetFadeTime.SelectedItem != null)
            {
                // The chosen item is a string from addAndSort, so it is matched by its text like
                // typed input.
                changeFadingTime(targetFadeTime.SelectedItem.ToString());
            }
            else
            {
                changeFadingTime(targetFadeTime.Text);
            }
            stopHandleEvents = false;
            // A target time can change fade time, fast fade or extended fade, so all three sends
            // are queued.
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60011, 0, 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60012, 0, 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60013, 0, 0);
        }

        /// <summary>
        /// Every keystroke is matched and queued, not only the final text.
        /// </summary>
        private void targetFadeTime_TextUpdate(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            stopHandleEvents = true;
            // Nothing is redrawn here, so the text the user is typing stays in the box until Leave
            // rewrites it from the device values.
            changeFadingTime(targetFadeTime.Text);
            stopHandleEvents = false;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60011, 0, 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60012, 0, 0);
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60013, 0, 0);
        }

        /// <summary>
        /// Wired to SelectedIndexChanged. The selected index is stored directly as the device fade
        /// rate, so the list order must match the rate levels.
        /// </summary>
        private void dlFdRate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // Each device gets the same index, even though the box showed only the first
                // device's rate.
                actDevice[i].FadeRate = (short)((ComboBox)sender).SelectedIndex;
            }
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60010, 0, 0);
        }

        private void dlFdTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // Only FadeTime changes. Any fast fade or extended values the devices hold stay,
                // and updateTargetFadingTime gives FadeTime priority when it is nonzero.
                actDevice[i].FadeTime = (short)((ComboBox)sender).SelectedIndex;
            }
            // The flag keeps the text written by updateTargetFadingTime from being taken as a new
            // user entry.
            stopHandleEvents = true;
            // The target text is redrawn from the first device after the write. For example,
            // picking index 0 lets the display fall through to the fast fade or extended values.
            updateTargetFadingTime();
            stopHandleEvents = false;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60011, 0, 0);
        }

        private void ledFastTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // The index is written to every device, including devices whose fast fade box
                // would be hidden, because the visibility check uses only the first device.
                actDevice[i].FastFadeTime = (short)((ComboBox)sender).SelectedIndex;
            }
            stopHandleEvents = true;
            updateTargetFadingTime();
            stopHandleEvents = false;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60012, 0, 0);
        }

        private void dlExtFTMPlier_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // A change of multiplier alone leaves the base as it was. The queued 60013 send
                // carries both, since getUploadExtFadeTime is read from the device when the send
                // runs.
                actDevice[i].ExtFadeTimeMultiplier = (short)((ComboBox)sender).SelectedIndex;
            }
            stopHandleEvents = true;
            updateTargetFadingTime();
            stopHandleEvents = false;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60013, 0, 0);
        }

        private void dlExtFTMPlnd_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (stopHandleEvents)
            {
                return;
            }
            if (actDevice == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // The base index is stored as is, so position 0 ("1") stores base 0, which
                // updateTargetFadingTime shows as multiplier value times 1.
                actDevice[i].ExtFadeTimeBase = (short)((ComboBox)sender).SelectedIndex;
            }
            stopHandleEvents = true;
            updateTargetFadingTime();
            stopHandleEvents = false;
            DaemonBackAccessManager.addQueueControlNoRepeat(new DaemonBackAccessManager.SimpleParameterHandler(BackendUpdateRoutine), 0, null, 60013, 0, 0);
        }

        /// <summary>
        /// p2 selects the setting to send: 60010 rate, 60011 fade time, 60013 extended fade. The
        /// values are read from the device objects at send time, not at queue time.
        /// </summary>
        public void BackendUpdateRoutine(object p1, int p2 = 0, int p3 = 0, int p4 = 0)
        {
            // Both guards return before the loop, so a call made before changeWorkingObject sends
            // nothing.
            if (actDevice == null)
            {
                return;
            }
            if (gateway == null)
            {
                return;
            }
            for (int i = 0; i < actDevice.Length; i++)
            {
                // The unsigned comparison also rejects a negative ChannelID, which becomes a large
                // value. A bad channel ends the whole loop, so later devices in the array are not
                // sent.
                if ((ulong)actDevice[i].ChannelID >= (ulong)((long)gateway.Channels.Length))
                {
                    return;
                }
                // A null channel also returns rather than skipping, so the remaining devices are
                // not sent either.
                if (gateway.Channels[(int)actDevice[i].ChannelID] == null)
                {
                    return;
                }
                // The device's short address selects the gear on its channel for each call below.
                DALIAddress shortAddress = actDevice[i].ShortAddress;
                if (p2 == 60010)
                {
                    gateway.Channels[(int)actDevice[i].ChannelID].CtrlGear.setFadeRate(shortAddress, (int)actDevice[i].FadeRate);
                }
                else if (p2 == 60011)
                {
                    gateway.Channels[(int)actDevice[i].ChannelID].CtrlGear.setFadeTime(shortAddress, (int)actDevice[i].FadeTime);
                }
                else if (p2 == 60012)
                {
                }
                else if (p2 == 60013)
                {
                    gateway.Channels[(int)actDevice[i].ChannelID].CtrlGear.setExtFadeTime(shortAddress, actDevice[i].getUploadExtFadeTime());
                }
            }
        }

        /// <summary>
        /// The constructor calls this once. Other callers can run it again to replace the texts
        /// after a language change.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            // Label texts are replaced by the "DALI102FADING" language set, so the designer texts
            // are only defaults.
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI102FADING");
        }

        /// <summary>
        /// Only components is disposed here. The child controls are released by base.Dispose
        /// through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// targetFadeTime is the only combo box without DropDownList style, so it alone takes typed
        /// text. That is why it also handles TextUpdate and Leave. The handler names ending in
        /// SelectionChangeCommitted are attached to SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.label52 = new System.Windows.Forms.Label();
            this.lbtFD = new System.Windows.Forms.Label();
            this.targetFadeTime = new System.Windows.Forms.ComboBox();
            this.lbFFDT = new System.Windows.Forms.Label();
            this.ledFastTime = new System.Windows.Forms.ComboBox();
            this.lbFDT = new System.Windows.Forms.Label();
            this.lbFDR = new System.Windows.Forms.Label();
            this.dlFdTime = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.dlFdRate = new System.Windows.Forms.ComboBox();
            this.dlExtFTMPlnd = new System.Windows.Forms.ComboBox();
            this.lbEXFDT = new System.Windows.Forms.Label();
            this.dlExtFTMPlier = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(167, 28);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(16, 16);
            this.label52.TabIndex = 92;
            this.label52.Text = "^";
            this.label52.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lbtFD.Location = new System.Drawing.Point(3, 4);
            this.lbtFD.Name = "lbtFD";
            this.lbtFD.Size = new System.Drawing.Size(130, 16);
            this.lbtFD.TabIndex = 91;
            this.lbtFD.Text = "Target Fade Time:";
            this.lbtFD.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.targetFadeTime.BackColor = System.Drawing.Color.LightCyan;
            this.targetFadeTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.targetFadeTime.FormattingEnabled = true;
            this.targetFadeTime.Location = new System.Drawing.Point(137, 1);
            this.targetFadeTime.Name = "targetFadeTime";
            this.targetFadeTime.Size = new System.Drawing.Size(95, 24);
            this.targetFadeTime.TabIndex = 1;
            this.targetFadeTime.SelectedIndexChanged += new System.EventHandler(this.targetFadeTime_SelectionChangeCommitted);
            this.targetFadeTime.TextUpdate += new System.EventHandler(this.targetFadeTime_TextUpdate);
            this.targetFadeTime.Leave += new System.EventHandler(this.targetFadeTime_Leave);
            this.lbFFDT.Location = new System.Drawing.Point(243, 50);
            this.lbFFDT.Name = "lbFFDT";
            this.lbFFDT.Size = new System.Drawing.Size(130, 16);
            this.lbFFDT.TabIndex = 89;
            this.lbFFDT.Text = "Fast Fade Time:";
            this.lbFFDT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ledFastTime.BackColor = System.Drawing.Color.Bisque;
            this.ledFastTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ledFastTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ledFastTime.FormattingEnabled = true;
            this.ledFastTime.Location = new System.Drawing.Point(377, 47);
            this.ledFastTime.Name = "ledFastTime";
            this.ledFastTime.Size = new System.Drawing.Size(95, 24);
            this.ledFastTime.TabIndex = 4;
            this.ledFastTime.SelectedIndexChanged += new System.EventHandler(this.ledFastTime_SelectedIndexChanged);
            this.lbFDT.Location = new System.Drawing.Point(3, 49);
            this.lbFDT.Name = "lbFDT";
            this.lbFDT.Size = new System.Drawing.Size(130, 16);
            this.lbFDT.TabIndex = 84;
            this.lbFDT.Text = "Fade Time:";
            this.lbFDT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbFDR.Location = new System.Drawing.Point(243, 4);
            this.lbFDR.Name = "lbFDR";
            this.lbFDR.Size = new System.Drawing.Size(130, 16);
            this.lbFDR.TabIndex = 85;
            this.lbFDR.Text = "Fade Rate:";
            this.lbFDR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dlFdTime.BackColor = System.Drawing.Color.Bisque;
            this.dlFdTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlFdTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dlFdTime.FormattingEnabled = true;
            this.dlFdTime.Location = new System.Drawing.Point(137, 47);
            this.dlFdTime.Name = "dlFdTime";
            this.dlFdTime.Size = new System.Drawing.Size(95, 24);
            this.dlFdTime.TabIndex = 3;
            this.dlFdTime.SelectedIndexChanged += new System.EventHandler(this.dlFdTime_SelectedIndexChanged);
            this.label29.Location = new System.Drawing.Point(238, 87);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(23, 16);
            this.label29.TabIndex = 87;
            this.label29.Text = "*";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dlFdRate.BackColor = System.Drawing.Color.LightCyan;
            this.dlFdRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlFdRate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dlFdRate.FormattingEnabled = true;
            this.dlFdRate.Location = new System.Drawing.Point(377, 1);
            this.dlFdRate.Name = "dlFdRate";
            this.dlFdRate.Size = new System.Drawing.Size(95, 24);
            this.dlFdRate.TabIndex = 2;
            this.dlFdRate.SelectedIndexChanged += new System.EventHandler(this.dlFdRate_SelectionChangeCommitted);
            this.dlExtFTMPlnd.BackColor = System.Drawing.Color.Bisque;
            this.dlExtFTMPlnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlExtFTMPlnd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dlExtFTMPlnd.FormattingEnabled = true;
            this.dlExtFTMPlnd.Items.AddRange(new object[]
            {
                "1",
                "2",
                "3",
                "4",
                "5",
                "6",
                "7",
                "8",
                "9",
                "10",
                "11",
                "12",
                "13",
                "14",
                "15",
                "16"
            });
            this.dlExtFTMPlnd.Location = new System.Drawing.Point(269, 79);
            this.dlExtFTMPlnd.Name = "dlExtFTMPlnd";
            this.dlExtFTMPlnd.Size = new System.Drawing.Size(95, 24);
            this.dlExtFTMPlnd.TabIndex = 6;
            this.dlExtFTMPlnd.SelectedIndexChanged += new System.EventHandler(this.dlExtFTMPlnd_SelectedIndexChanged);
            this.lbEXFDT.Location = new System.Drawing.Point(3, 82);
            this.lbEXFDT.Name = "lbEXFDT";
            this.lbEXFDT.Size = new System.Drawing.Size(130, 16);
            this.lbEXFDT.TabIndex = 86;
            this.lbEXFDT.Text = "Ext. Fade Time:";
            this.lbEXFDT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.dlExtFTMPlier.BackColor = System.Drawing.Color.Bisque;
            this.dlExtFTMPlier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dlExtFTMPlier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.dlExtFTMPlier.FormattingEnabled = true;
            this.dlExtFTMPlier.Items.AddRange(new object[]
            {
                "0 second",
                "0.1 second",
                "1 second",
                "10 seconds",
                "1 minute"
            });
            this.dlExtFTMPlier.Location = new System.Drawing.Point(137, 79);
            this.dlExtFTMPlier.Name = "dlExtFTMPlier";
            this.dlExtFTMPlier.Size = new System.Drawing.Size(95, 24);
            this.dlExtFTMPlier.TabIndex = 5;
            this.dlExtFTMPlier.SelectedIndexChanged += new System.EventHandler(this.dlExtFTMPlier_SelectedIndexChanged);
            this.label1.Location = new System.Drawing.Point(238, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 16);
            this.label1.TabIndex = 93;
            this.label1.Text = "s";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.lbtFD);
            this.Controls.Add(this.targetFadeTime);
            this.Controls.Add(this.lbFFDT);
            this.Controls.Add(this.ledFastTime);
            this.Controls.Add(this.lbFDT);
            this.Controls.Add(this.lbFDR);
            this.Controls.Add(this.dlFdTime);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.dlFdRate);
            this.Controls.Add(this.dlExtFTMPlnd);
            this.Controls.Add(this.lbEXFDT);
            this.Controls.Add(this.dlExtFTMPlier);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9f);
            this.Name = "DALIFadingEditor";
            this.Size = new System.Drawing.Size(514, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private Label label52;

        private Label lbtFD;

        /// <summary>
        /// Holds the list built by addAndSort and free text. Its selection is never stored as a
        /// level, only matched by its text.
        /// </summary>
        private ComboBox targetFadeTime;

        private Label lbFFDT;

        private ComboBox ledFastTime;

        private Label lbFDT;

        private Label lbFDR;

        /// <summary>
        /// Its list position is the FadeTime level, so it must keep the constructor's load order.
        /// </summary>
        private ComboBox dlFdTime;

        private Label label29;

        private ComboBox dlFdRate;

        /// <summary>
        /// Position b stands for the base value b + 1, and b is what ExtFadeTimeBase stores.
        /// </summary>
        private ComboBox dlExtFTMPlnd;

        private Label lbEXFDT;

        /// <summary>
        /// Its position is the ExtFadeTimeMultiplier stored in the device, from 0 for "0 second" to
        /// 4 for "1 minute".
        /// </summary>
        private ComboBox dlExtFTMPlier;

        private Label label1;

        /// <summary>
        /// Set only by changeWorkingObject. BackendUpdateRoutine sends nothing while it is null.
        /// </summary>
        private MivanorGateway gateway;

        /// <summary>
        /// Public and shared by every handler. While it is null, every handler returns without
        /// writing.
        /// </summary>
        public DALI102Gear[] actDevice;

        /// <summary>
        /// Set around every programmatic change of a control. Each handler first checks it and
        /// returns, so only user edits reach the devices and the send queue.
        /// </summary>
        private bool stopHandleEvents;
    }
}
