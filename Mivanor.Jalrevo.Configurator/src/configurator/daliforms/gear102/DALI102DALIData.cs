/*
 * Shows the DALI energy and diagnostics memory banks 202–207 of one control gear and lets a few
 * fields of banks 206 and 207, plus four rated figures, be edited. changeWorkingObject binds the
 * gateway, device and channel and then redraws. Each Download button runs a loader under a wait
 * form; the loader pads actDevice.Banks to 208 entries, replaces bank bytes with what
 * readWholeBank returns, and then updateDALIText redraws. Edit handlers encode the typed text
 * straight into the cached bank bytes, and the upload methods write those bytes back through the
 * channel's CtrlGear. Until changeWorkingObject has run, gateway is null and every loader, reset
 * and upload returns without doing anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using mivanor.jalrevo.dali;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.gear102
{
  /**
   * This is the driver online setting panel.
   */
  public class DALI102DALIData : System.Windows.Forms.UserControl, LanguagChangable
  {
    /// <summary>
    /// The seven group boxes in panel1. The same array goes to GroupBoxReorder in the constructor
    /// and again on every changeWorkingObject.
    /// </summary>
    private GroupBox[] groupBoxs;
    /// <summary>
    /// Built in the constructor from groupBoxs, panel1, components, d205_2 and the value 2.
    /// changeWorkingObject calls its changeGroupBox each time the device changes.
    /// </summary>
    private GroupBoxReorder gboxReoder = null;
    /// <summary>
    /// This is true while updateDALIText fills the text boxes. It stops the TextChanged handlers
    /// from parsing the displayed strings back into bank memory.
    /// </summary>
    private bool stopHandleEvents = false;
    /// <summary>
    /// Null until changeWorkingObject runs. The loaders, resets and uploads test only this field
    /// before they use tpChnl.
    /// </summary>
    private MivanorGateway gateway;
    /// <summary>
    /// Assigned in the same call as gateway, so the gateway null check also means this field is
    /// set.
    /// </summary>
    private DALIChannelControl tpChnl;
    /// <summary>
    /// A device with no channel stands in until changeWorkingObject supplies the selected one, so
    /// the handlers have an object to test.
    /// </summary>
    private DALI102Gear actDevice = new DALI102Gear((DALIChannelControl)null);

    /// <summary>
    /// Disposing components also covers the container that was handed to GroupBoxReorder.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    public DALI102DALIData()
    {
      this.InitializeComponent();
      // This runs after InitializeComponent so the named controls exist. suplTexts is already
      // filled by its field initializer.
      this.changeLanguageTextAtPost();

      // Added for auto reordering of group boxs
      groupBoxs = new GroupBox[] { gbp2_1, gbp2_2, gbp2_3, gbp2_4, gbp2_5, gbp2_6, gbp2_7 };
      // panel1, components and d205_2 exist only after InitializeComponent, so this call has to
      // stay after it.
      gboxReoder = new GroupBoxReorder(groupBoxs, this.panel1, components, d205_2, 2);
    }

    /// <summary>
    /// Both calls use the key "DALI20567BASIC". The first covers the named controls of this panel,
    /// and the second covers suplTexts, whose strings button7_Click_1 later shows in its
    /// confirmation box.
    /// </summary>
    public void changeLanguageTextAtPost()
    {
      ToolDisplayLanguage.roundDisplayTextByName(this, "DALI20567BASIC");
      ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI20567BASIC");
    }

    /**
     * Update the control according to the selected driver on the MivanorGateway.
     */
    public void changeWorkingObject(MivanorGateway daligateway, DALI102Gear acdev)
    {
      // daligateway and acdev must be non-null because both are dereferenced on the next lines.
      gateway = daligateway;
      actDevice = acdev;
      // The channel is looked up from the device's ChannelID. Every loader, reset and upload goes
      // through this channel's CtrlGear.
      tpChnl = gateway.Channels[(int)actDevice.ChannelID];

      // Added for auto reordering of group boxs
      gboxReoder.changeGroupBox(groupBoxs);

      // Redraws at once, so the panel never shows the previous device's figures next to the new
      // device's.
      updateDALIText();
    }

    /// <summary>
    /// Each bank block is guarded on its own, so a bank that was never read leaves only its own
    /// boxes untouched. The EMSData getters take a default that they return when no value is
    /// available, and a result below the sentinel blanks the box.
    /// </summary>
    public void updateDALIText()
    {
      // The finally block clears the flag even if reading a bank throws. A flag left set would
      // make every edit handler return early.
      stopHandleEvents = true;
      try {
        double value;

        if (actDevice != null && actDevice.Banks != null) {
          // Banks is indexed by bank number, so bank 202 needs Count >= 203. Each block also needs
          // enough memory bytes for the offsets it reads; otherwise its boxes keep their previous
          // text.
          if (actDevice.Banks.Count >= 203 && actDevice.Banks[202].Memory.Count >= 16) {
            // -1 is the "not available" default here, so a negative result blanks the box. For
            // example, 1234.5 is shown as "1234.500 WH".
            double ipab = actDevice.EMSData.getInputActiveAccumatedEnergy(-1);
            if (ipab < 0) d202_1.Text = "";
            else d202_1.Text = ipab.ToString("0.000") + " WH";
            ipab = actDevice.EMSData.getInputActivePower(-1);
            if (ipab < 0) d202_2.Text = "";
            else d202_2.Text = ipab.ToString("0.000") + " W";
          }
          if (actDevice.Banks.Count >= 204 && actDevice.Banks[203].Memory.Count >= 16) {
            double ipab = actDevice.EMSData.getInputApparentAccumatedEnergy(-1);
            if (ipab < 0) d203_1.Text = "";
            else d203_1.Text = ipab.ToString("0.000") + " WH";
            ipab = actDevice.EMSData.getInputApparentPower(-1);
            if (ipab < 0) d203_2.Text = "";
            else d203_2.Text = ipab.ToString("0.000") + " W";
          }
          if (actDevice.Banks.Count >= 205 && actDevice.Banks[204].Memory.Count >= 16) {
            double ipab = actDevice.EMSData.getOutputAccumatedEnergy(-1);
            if (ipab < 0) d204_1.Text = "";
            else d204_1.Text = ipab.ToString("0.000") + " WH";
            ipab = actDevice.EMSData.getOutputPower(-1);
            if (ipab < 0) d204_2.Text = "";
            else d204_2.Text = ipab.ToString("0.000") + " W";
          }

          // Holds first the start count and later the driver temperature. The two use different
          // sentinels (-1 and -1001).
          int errorcnt;
          if (actDevice.Banks.Count >= 206 && actDevice.Banks[205].Memory.Count >= 29) {
            // The running time comes already formatted, and an empty default leaves the box blank.
            string tmstr = actDevice.EMSData.getDriverRunningTimeInString("");
            d205_1.Text = tmstr;
            errorcnt = actDevice.EMSData.getDriverStartCount(-1);
            if (errorcnt < 0) d205_2.Text = "";
            else d205_2.Text = errorcnt.ToString();
            value = actDevice.EMSData.getDriverInputVoltage(-1);
            if (value < 0) d205_3.Text = "";
            else d205_3.Text = value.ToString("0.0") + "V";
            value = actDevice.EMSData.getDriverInputFrequency(-1);
            if (value < 0) d205_4.Text = "";
            else d205_4.Text = value.ToString("0.0") + "Hz";
            value = actDevice.EMSData.getDriverInputPowerFactor(-1);
            // The power factor is shown with two decimals and no unit, so 0.95 shows as "0.95".
            if (value < 0) d205_5.Text = "";
            else d205_5.Text = value.ToString("0.00");

            // Bank 205 keeps each failure flag at an odd offset (15–25) and its count in the next
            // byte (16–26). The Count >= 29 check covers offset 26.
            ck205_1.Checked = (actDevice.Banks[205].Memory[15] != 0);
            ck205_2.Checked = (actDevice.Banks[205].Memory[17] != 0);
            ck205_3.Checked = (actDevice.Banks[205].Memory[19] != 0);
            ck205_4.Checked = (actDevice.Banks[205].Memory[21] != 0);
            ck205_5.Checked = (actDevice.Banks[205].Memory[23] != 0);
            ck205_6.Checked = (actDevice.Banks[205].Memory[25] != 0);

            d205_6.Text = actDevice.Banks[205].Memory[16].ToString();
            d205_7.Text = actDevice.Banks[205].Memory[18].ToString();
            d205_8.Text = actDevice.Banks[205].Memory[20].ToString();
            d205_9.Text = actDevice.Banks[205].Memory[22].ToString();
            d205_10.Text = actDevice.Banks[205].Memory[24].ToString();
            d205_11.Text = actDevice.Banks[205].Memory[26].ToString();

            // Temperatures can be negative, so -1001 is the default for "not available". Any value
            // below -1000 blanks the box, in place of the usual negative test.
            errorcnt = actDevice.EMSData.getDriverTemperature(-1001);
            if (errorcnt < -1000) d205_12.Text = "";
            else d205_12.Text = errorcnt.ToString() + " C";
            value = actDevice.EMSData.getDriverLoadPercentage(-1);
            // The load is stored as a fraction, so 0.875 × 100 shows as "87.5%".
            if (value < 0) d205_13.Text = "";
            else d205_13.Text = (value * 100).ToString("0.0") + "%";
          }

          if (actDevice.Banks.Count >= 207 && actDevice.Banks[206].Memory.Count >= 33) {
            // Holds both turn-on counts and then the light source temperature.
            int lampIgCount = actDevice.EMSData.getLuminaireTurnOnCount(-1);
            if (lampIgCount < 0) d206_3.Text = "";
            else d206_3.Text = lampIgCount.ToString();
            lampIgCount = actDevice.EMSData.getLuminaireTurnOnLifeCount(-1);
            if (lampIgCount < 0) d206_1.Text = "";
            else d206_1.Text = lampIgCount.ToString();

            // Both on-times arrive preformatted. d206_5 is also the editable box that
            // textBox14_TextChanged parses back into seconds.
            d206_5.Text = actDevice.EMSData.getLuminaireTurnOnLifeTimeInString("");
            d206_2.Text = actDevice.EMSData.getLuminaireTurnOnTimeInString("");

            value = actDevice.EMSData.getLuminaireVoltage(-1);
            if (value < 0) d206_6.Text = "";
            else d206_6.Text = value.ToString("0.0") + "V";
            value = actDevice.EMSData.getLuminaireCurrent(-1);
            if (value < 0) d206_7.Text = "";
            else d206_7.Text = value.ToString("0.0") + "mA";
            lampIgCount = actDevice.EMSData.getLuminaireTemperature(-1001);
            if (lampIgCount < -1000) d206_8.Text = "";
            else d206_8.Text = lampIgCount.ToString() + "C";

            // Bank 206 uses the same flag-then-count pairing at offsets 22–31, and the Count >= 33
            // check covers offset 31.
            ck206_1.Checked = (actDevice.Banks[206].Memory[22] != 0);
            ck206_2.Checked = (actDevice.Banks[206].Memory[24] != 0);
            ck206_3.Checked = (actDevice.Banks[206].Memory[26] != 0);
            ck206_4.Checked = (actDevice.Banks[206].Memory[28] != 0);
            ck206_5.Checked = (actDevice.Banks[206].Memory[30] != 0);

            d206_9.Text = actDevice.Banks[206].Memory[23].ToString();
            d206_10.Text = actDevice.Banks[206].Memory[25].ToString();
            d206_11.Text = actDevice.Banks[206].Memory[27].ToString();
            d206_12.Text = actDevice.Banks[206].Memory[29].ToString();
            d206_13.Text = actDevice.Banks[206].Memory[31].ToString();
          }

          // Bank 207 needs only 8 bytes because bytes 4–7 are the fields that the edit handlers
          // and upload207Data use.
          if (actDevice.Banks.Count >= 208 && actDevice.Banks[207].Memory.Count >= 8) {
            d207_1.Text = actDevice.EMSData.getUsefulLifeTimeInString("");
            int lampIgCount = actDevice.EMSData.getReferenceTemperature(-1001);
            if (lampIgCount < -1000) d207_2.Text = "";
            else d207_2.Text = lampIgCount.ToString() + " C";
            lampIgCount = actDevice.EMSData.getUsefulStartCount(-1);
            if (lampIgCount < 0) d207_3.Text = "";
            else if (lampIgCount > (int)1e6) d207_3.Text = (lampIgCount / (long)1e6).ToString() + "M";
            else d207_3.Text = lampIgCount.ToString();
          }
        }


        // checkExtendedEMSData is called before the four extended figures are read. This happens
        // outside the bank checks above.
        actDevice.EMSData.checkExtendedEMSData();
        // These four boxes are editable. Setting their Text raises TextChanged, but
        // stopHandleEvents is still set at this point, so nothing is parsed back.
        inPWm.Text = actDevice.EMSData.InputPowerAtMax.ToString("0.00");
        otPWm.Text = actDevice.EMSData.OutputPowerAtMax.ToString("0.00");
        otLMm.Text = actDevice.EMSData.OutputLumenAtMax.ToString("0.00");
        drPWm.Text = actDevice.EMSData.DriverMaxInputPower.ToString("0.00");
      }
      finally {
        stopHandleEvents = false;
      }
    }

    // Useful Life Time
    private void textBox27_TextChanged(object sender, EventArgs e)
    {
      // The handlers share the same guard order: the redraw flag, the device, the sender type, and
      // then a bank and length check that makes every index written below valid.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;
      // Count > 207 makes Banks[207] valid, and the Memory.Count check makes byte 4 writable.
      if (actDevice.Banks == null || actDevice.Banks.Count <= 207 ||
        actDevice.Banks[207].Memory == null || actDevice.Banks[207].Memory.Count < 5) return;

      string txt = ((TextBox)sender).Text.Trim();
      long value = 0;
      // A Y suffix means years at 8760 h each. An H suffix, or no suffix, means hours.
      if (txt.EndsWith("Y") || txt.EndsWith("y")) {
        txt = txt.Substring(0, txt.Length - 1).Trim();
        double hx = 0;
        if (!Double.TryParse(txt, out hx)) return;
        hx *= 8760;
        // The cast truncates, so "1.5Y" is 13140 h and stores 13.
        value = (long)hx;
      }
      else {
        if (txt.EndsWith("H") || txt.EndsWith("h"))
          txt = txt.Substring(0, txt.Length - 1).Trim();
        double hx = 0;
        if (!Double.TryParse(txt, out hx)) return;
        value = (long)hx;
      }
      // Byte 4 holds the useful lifetime in units of 1000 hours. "5Y" is 5 × 8760 = 43800 h and
      // stores 43, while "50000" or "50000h" stores 50. The division drops any remainder below
      // 1000 h, and the byte cast keeps only the low 8 bits.
      value /= 1000;
      actDevice.Banks[207].Memory[4] = (byte)value;
    }

    // Bank 206 light source on-time
    private void textBox14_TextChanged(object sender, EventArgs e)
    {
      // This handler writes bytes 10–13 of bank 206, which upload206Data and uploadAllData send as
      // one 4-byte block.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;
      if (actDevice.Banks == null || actDevice.Banks.Count <= 206 ||
        actDevice.Banks[206].Memory == null || actDevice.Banks[206].Memory.Count < 14) return;

      // Reads d206_5 directly and expects units in the order Days, Hs, Ms, Ss, each preceded by
      // its number. Text left after the last unit is added as plain seconds. For example "1 Days 2
      // Hs 3 Ms 4 Ss" gives 86400 + 7200 + 180 + 4 = 93784 s. A number that fails to parse stops
      // the handler and leaves the bank bytes unchanged.
      string t1 = d206_5.Text;
      long tmval = 0;
      // IndexOf is case-sensitive. With "1 days" no unit is found, the whole text is left as the
      // remainder, and the parse of "1 days" fails, so nothing is stored.
      int k1 = t1.IndexOf("Days");//Days, Hs, Ss, Ms
      // A unit found at position 0 has no number before it, so it is skipped rather than parsed.
      if (k1 > 0) {
        int x;
        if (!Int32.TryParse(t1.Substring(0, k1).Trim(), out x)) return;
        tmval = x * 24 * 60 * 60;
        t1 = t1.Substring(k1 + 4).Trim();
      }
      k1 = t1.IndexOf("Hs");//Days, Hs, Ss, Ms
      if (k1 > 0) {
        int x;
        if (!Int32.TryParse(t1.Substring(0, k1).Trim(), out x)) return;
        tmval += x * 60 * 60;
        t1 = t1.Substring(k1 + 2).Trim();
      }
      k1 = t1.IndexOf("Ms");//Days, Hs, Ss, Ms
      if (k1 > 0) {
        int x;
        if (!Int32.TryParse(t1.Substring(0, k1).Trim(), out x)) return;
        tmval += x * 60;
        t1 = t1.Substring(k1 + 2).Trim();
      }
      k1 = t1.IndexOf("Ss");//Days, Hs, Ss, Ms
      if (k1 > 0) {
        int x;
        if (!Int32.TryParse(t1.Substring(0, k1).Trim(), out x)) return;
        tmval += x;
        t1 = t1.Substring(k1 + 2).Trim();
      }
      // Text with no unit at all counts as seconds, so "90" stores 90.
      if (t1.Length > 0) {
        int x;
        if (!Int32.TryParse(t1, out x)) return;
        tmval += x;
      }
      // The total seconds are stored big-endian in bytes 10–13, so 93784 = 0x00016E58 is stored as
      // 00 01 6E 58.
      actDevice.Banks[206].Memory[10] = (byte)(tmval >> 24);
      actDevice.Banks[206].Memory[11] = (byte)(tmval >> 16);
      actDevice.Banks[206].Memory[12] = (byte)(tmval >> 8);
      actDevice.Banks[206].Memory[13] = (byte)tmval;
    }

    // Bank 206 light source start count
    private void textBox13_TextChanged(object sender, EventArgs e)
    {
      // This handler fills bytes 4–6 of bank 206, the 3-byte block that the bank 206 upload
      // writes.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;
      if (actDevice.Banks == null || actDevice.Banks.Count <= 206 ||
        actDevice.Banks[206].Memory == null || actDevice.Banks[206].Memory.Count < 7) return;

      int li;
      // Int32.TryParse with default styles accepts surrounding whitespace, so " 70000 " is
      // accepted without a Trim.
      if (!Int32.TryParse(((TextBox)sender).Text, out li)) return;
      // The start count is 24-bit big-endian in bytes 4–6, so 70000 = 0x011170 is stored as 01 11
      // 70. Bits above 24 are dropped.
      actDevice.Banks[206].Memory[4] = (byte)(li >> 16);
      actDevice.Banks[206].Memory[5] = (byte)(li >> 8);
      actDevice.Banks[206].Memory[6] = (byte)li;
    }

    // Reference Temperature
    private void textBox5_TextChanged(object sender, EventArgs e)
    {
      // This handler writes byte 5 of bank 207, one of the four bytes that upload207Data sends.
      if (stopHandleEvents) return;

      if (actDevice == null) return;
      if (!(sender is TextBox)) return;
      if (actDevice.Banks == null || actDevice.Banks.Count <= 207 ||
        actDevice.Banks[207].Memory == null || actDevice.Banks[207].Memory.Count < 6) return;

      string txt = ((TextBox)sender).Text.Trim();
      long tp = 0;

      // A trailing C or c is optional. "-10.5c" truncates to -10 and stores 50.
      if (txt.EndsWith("C") || txt.EndsWith("c")) txt = txt.Substring(0, txt.Length - 1).Trim();
      double db = 0;
      if (!Double.TryParse(txt, out db)) return;
      tp = (long)db;
      // Reference temperature is stored with a +60 offset, so 25 C stores 85. The fraction is
      // truncated toward zero.
      tp += 60;
      // The byte cast keeps only the low 8 bits of the offset value.
      actDevice.Banks[207].Memory[5] = (byte)tp;
    }

    // Useful Starts
    private void textBox4_TextChanged(object sender, EventArgs e)
    {
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;
      if (actDevice.Banks == null || actDevice.Banks.Count <= 207 ||
        actDevice.Banks[207].Memory == null || actDevice.Banks[207].Memory.Count < 8) return;

      string txt = ((TextBox)sender).Text.Trim();
      long tp = 0;
      // Only digits parse, so text such as the "2M" form written by updateDALIText fails here and
      // the stored bytes stay as they were.
      if (!Int64.TryParse(txt, out tp)) return;
      // Useful starts are stored in hundreds, big-endian in bytes 6–7. For example 250000 becomes
      // 2500 = 0x09C4, stored as 09 C4.
      tp /= 100;
      actDevice.Banks[207].Memory[6] = (byte)(tp >> 8);
      actDevice.Banks[207].Memory[7] = (byte)tp;
    }
    /// <summary>
    /// Wired to btnDWN in the bottom panel. It refreshes all six banks.
    /// </summary>
    private void button6_Click_1(object sender, EventArgs e)
    {
      // loadData runs under the wait form, and updateDALIText is passed as the handler that
      // redraws from the refreshed banks.
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(loadData),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }

    /// <summary>
    /// Runs as the wait form's process handler, and pm is not used. The bytes returned by
    /// readWholeBank fully replace each cached bank.
    /// </summary>
    public void loadData(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      // Empty banks are appended so that indices 202–207 exist before any of them is filled. The
      // Count checks in updateDALIText then depend only on each bank's memory length.
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      // Every read targets the device's short address on the channel found by changeWorkingObject.
      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 202; i < 208; i++) {
        // Clear followed by AddRange replaces the cached bank with exactly the bytes the driver
        // returned, so the length checks in updateDALIText see only fresh data.
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }

    /// <summary>
    /// Wired to btn202. The per-bank Download buttons differ only in which single bank their loader
    /// reads.
    /// </summary>
    private void btn202_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load202Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// The loop runs once, with i = 202. Padding still creates the other banks, but their Memory is
    /// empty, so updateDALIText skips their blocks because of its length checks.
    /// </summary>
    public void load202Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 202; i < 203; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }

    /// <summary>
    /// Wired to btn203. It reloads only bank 203 and then redraws.
    /// </summary>
    private void btn203_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load203Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// This is the same as load202Data with the loop fixed to bank 203.
    /// </summary>
    public void load203Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 203; i < 204; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }

    /// <summary>
    /// Wired to btn204. It reloads only bank 204 and then redraws.
    /// </summary>
    private void btn204_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load204Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// This is the same as load202Data with the loop fixed to bank 204.
    /// </summary>
    public void load204Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 204; i < 205; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }

    /// <summary>
    /// Wired to btn205_1, the Download button of the control gear diagnostics box.
    /// </summary>
    private void Button3_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load205Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// Reloads bank 205, whose 29 bytes or more feed the gear diagnostics block of updateDALIText.
    /// </summary>
    public void load205Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 205; i < 206; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }

    /// <summary>
    /// Wired to btn206_1. Reloading bank 206 replaces any start-count or on-time edits that have
    /// not been uploaded.
    /// </summary>
    private void Button1_Click_1(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load206Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// Reloads bank 206. The bytes that were read replace edited bytes 4–6 and 10–13.
    /// </summary>
    public void load206Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 206; i < 207; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }


    /// <summary>
    /// Wired to btn207_1. It reloads bank 207 and drops any lifetime, temperature or start edits
    /// that have not been uploaded.
    /// </summary>
    private void Button2_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(load207Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// Reloads bank 207, and its bytes 4–7 become the values shown in the maintenance box.
    /// </summary>
    public void load207Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }

      DALIAddress addr = actDevice.ShortAddress;

      for (int i = 207; i < 208; i++) {
        actDevice.Banks[i].Memory.Clear();
        actDevice.Banks[i].Memory.AddRange(tpChnl.CtrlGear.readWholeBank(addr, i, 0xff));
      }
    }



    /// <summary>
    /// Wired to btn205_2, "Reset Error".
    /// </summary>
    private void Button4_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(reset205Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// Pads Banks like the loaders do, although it reads no bank bytes itself.
    /// </summary>
    public void reset205Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }
      int bk = 205;
      DALIAddress addr = actDevice.ShortAddress;
      // The driver-side bank 205 is reset. The redraw that follows uses the locally cached bytes.
      tpChnl.CtrlGear.resetMemoryBank(addr, bk);
    }

    /// <summary>
    /// Wired to btn206_3, "Reset Error" of the light source box.
    /// </summary>
    private void Button5_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(reset206Data),
      new DaemonBackAccessManager.SimpleHandler(updateDALIText),
      actDevice, null, null);
    }
    /// <summary>
    /// Resets bank 206 on the driver. As with bank 205, the redraw after it shows the cached bytes.
    /// </summary>
    public void reset206Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      while (this.actDevice.Banks.Count < 208) {
        this.actDevice.Banks.Add(new DALI10xMemoryBank());
      }
      int bk = 206;
      DALIAddress addr = actDevice.ShortAddress;
      tpChnl.CtrlGear.resetMemoryBank(addr, bk);
    }

    /// <summary>
    /// Wired to btn206_2, the Upload button of the light source box.
    /// </summary>
    private void button6_Click(object sender, EventArgs e)
    {
      // No completion handler is passed, so the display is not redrawn after the write.
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(upload206Data),
      null,
      actDevice, null, null);
    }
    /// <summary>
    /// Sends only the two blocks that the bank 206 edit handlers fill: bytes 4–6 from
    /// textBox13_TextChanged and bytes 10–13 from textBox14_TextChanged.
    /// </summary>
    public void upload206Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      // Unlike the loaders, this does not pad Banks, so uploading before any download returns
      // without writing.
      if (this.actDevice.Banks.Count < 208) return;
      // A length of at least 14 makes index 13, the last byte read below, valid.
      if (this.actDevice.Banks[206].Memory.Count < 14) return;
      int bk = 206;
      DALIAddress addr = actDevice.ShortAddress;
      // 0x55 is written to offset 2 before the data. In DALI memory banks that byte is the lock
      // byte, and this value opens the bank for writing, so it must come first.
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 2, 0x55);
      byte[] bs = new byte[3];
      bs[0] = actDevice.Banks[bk].Memory[4];
      bs[1] = actDevice.Banks[bk].Memory[5];
      bs[2] = actDevice.Banks[bk].Memory[6];
      // The array overload writes the bytes starting at the given offset, so offsets 4, 5 and 6
      // receive the start count high byte first.
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 4, bs);
      bs = new byte[4];
      bs[0] = actDevice.Banks[bk].Memory[10];
      bs[1] = actDevice.Banks[bk].Memory[11];
      bs[2] = actDevice.Banks[bk].Memory[12];
      bs[3] = actDevice.Banks[bk].Memory[13];
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 10, bs);
    }

    /// <summary>
    /// Wired to btn207_2, the Upload button of the maintenance box.
    /// </summary>
    private void button7_Click(object sender, EventArgs e)
    {
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(upload207Data),
      null,
      actDevice, null, null);
    }
    /// <summary>
    /// Bytes 4–7 carry the useful lifetime (4), the reference temperature (5) and the useful starts
    /// (6–7) as the bank 207 edit handlers encoded them.
    /// </summary>
    public void upload207Data(ProcessingMessage pm)
    {
      if (this.gateway == null) return;
      if (this.actDevice.Banks.Count < 208) return;
      if (this.actDevice.Banks[207].Memory.Count < 8) return;
      int bk = 207;
      DALIAddress addr = actDevice.ShortAddress;
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 2, 0x55);
      byte[] bs = new byte[4];
      bs[0] = actDevice.Banks[bk].Memory[4];
      bs[1] = actDevice.Banks[bk].Memory[5];
      bs[2] = actDevice.Banks[bk].Memory[6];
      bs[3] = actDevice.Banks[bk].Memory[7];
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 4, bs);
    }

    /// <summary>
    /// Wired to btnUPL in the bottom panel. Any answer other than Yes returns before anything is
    /// written.
    /// </summary>
    private void button7_Click_1(object sender, EventArgs e)
    {
      // The user is asked first because uploadAllData overwrites the editable fields of banks 206
      // and 207 on the driver.
      if (MessageBox.Show(suplTexts["msgK01"], suplTexts["msgK02"], MessageBoxButtons.YesNo) != DialogResult.Yes) return;
      DaemonBackAccessManager.startProcessWaitForm(new ProcessingMessage.ProcessHandler(uploadAllData),
      null,
      actDevice, null, null);
    }
    /// <summary>
    /// "msgK01" is the confirmation text and "msgK02" its caption, as used by button7_Click_1.
    /// </summary>
    private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
{"msgK01","Are you sure to upload this driver's DALI Data attributes? Select Yes to continue."},
{"msgK02","Upload DALI Data attributes"},
    };

    /// <summary>
    /// This performs the same writes as upload206Data followed by upload207Data. In bank 206 only
    /// bytes 4–6 and 10–13 are written; bytes 7–9 are not.
    /// </summary>
    public void uploadAllData(ProcessingMessage pm)
    {
      // If bank 206 is missing or short, the method returns before bank 207 is touched.
      if (this.gateway == null) return;
      if (this.actDevice.Banks.Count < 208) return;
      if (this.actDevice.Banks[206].Memory.Count < 14) return;
      int bk = 206;
      DALIAddress addr = actDevice.ShortAddress;
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 2, 0x55);
      byte[] bs = new byte[3];
      bs[0] = actDevice.Banks[bk].Memory[4];
      bs[1] = actDevice.Banks[bk].Memory[5];
      bs[2] = actDevice.Banks[bk].Memory[6];
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 4, bs);
      bs = new byte[4];
      bs[0] = actDevice.Banks[bk].Memory[10];
      bs[1] = actDevice.Banks[bk].Memory[11];
      bs[2] = actDevice.Banks[bk].Memory[12];
      bs[3] = actDevice.Banks[bk].Memory[13];
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 10, bs);

      bk = 207;
      // Bank 207 is written only after bank 206 has been written, and only if its cached bytes
      // reach index 7.
      if (actDevice.Banks[bk].Memory.Count < 8) return;
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 2, 0x55);
      bs = new byte[4];
      bs[0] = actDevice.Banks[bk].Memory[4];
      bs[1] = actDevice.Banks[bk].Memory[5];
      bs[2] = actDevice.Banks[bk].Memory[6];
      bs[3] = actDevice.Banks[bk].Memory[7];
      tpChnl.CtrlGear.writeBankMemory(addr, bk, 4, bs);
    }

    // Input Power at 100% Arc
    private void inPWm_TextChanged(object sender, EventArgs e)
    {
      // The handler reads inPWm.Text directly rather than the sender.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;

      // Double.TryParse uses the current culture, so the decimal separator follows the system
      // settings.
      double val;
      // An entry that does not parse leaves the previous value in place.
      if (!Double.TryParse(inPWm.Text, out val)) return;

      // Only EMSData is updated here; none of the upload methods in this class send the four rated
      // figures.
      actDevice.EMSData.InputPowerAtMax = val;
    }

    // Output Power at 100% Arc
    private void otPWm_TextChanged(object sender, EventArgs e)
    {
      // Same pattern as inPWm_TextChanged, storing into OutputPowerAtMax.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;

      double val;
      if (!Double.TryParse(otPWm.Text, out val)) return;
      actDevice.EMSData.OutputPowerAtMax = val;
    }

    // Output Lumen at 100% Arc
    private void otLMm_TextChanged(object sender, EventArgs e)
    {
      // Same pattern, storing into OutputLumenAtMax.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;

      double val;
      if (!Double.TryParse(otLMm.Text, out val)) return;
      actDevice.EMSData.OutputLumenAtMax = val;
    }

    // Maximum Input Power
    private void drPWm_TextChanged(object sender, EventArgs e)
    {
      // Same pattern, storing into DriverMaxInputPower.
      if (stopHandleEvents) return;
      if (actDevice == null) return;
      if (!(sender is TextBox)) return;

      double val;
      if (!Double.TryParse(drPWm.Text, out val)) return;
      actDevice.EMSData.DriverMaxInputPower = val;
    }


    /// <summary>
    /// Builds the seven group boxes inside panel1 and the bottom button panel, and wires each
    /// button to its handler. The LightCyan boxes (d206_3, d206_5, d207_1 to d207_3 and the four
    /// rated figures) are the editable ones with TextChanged handlers. All the other value boxes
    /// are read-only, and btnCKPW is hidden with no Click handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.gbp2_1 = new System.Windows.Forms.GroupBox();
      this.btn205_2 = new System.Windows.Forms.Button();
      this.lbCNT1 = new System.Windows.Forms.Label();
      this.d205_7 = new System.Windows.Forms.TextBox();
      this.lbCNT2 = new System.Windows.Forms.Label();
      this.d205_8 = new System.Windows.Forms.TextBox();
      this.d205_13 = new System.Windows.Forms.TextBox();
      this.lbCNT5 = new System.Windows.Forms.Label();
      this.d205_11 = new System.Windows.Forms.TextBox();
      this.lbOTCR = new System.Windows.Forms.Label();
      this.ck205_6 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.lbCNT4 = new System.Windows.Forms.Label();
      this.d205_12 = new System.Windows.Forms.TextBox();
      this.lbTemp1 = new System.Windows.Forms.Label();
      this.d205_10 = new System.Windows.Forms.TextBox();
      this.ck205_5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.lbCNT3 = new System.Windows.Forms.Label();
      this.d205_9 = new System.Windows.Forms.TextBox();
      this.ck205_4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck205_2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck205_3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck205_1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.d205_6 = new System.Windows.Forms.TextBox();
      this.d205_5 = new System.Windows.Forms.TextBox();
      this.d205_4 = new System.Windows.Forms.TextBox();
      this.d205_3 = new System.Windows.Forms.TextBox();
      this.lbFCNT1 = new System.Windows.Forms.Label();
      this.lbINVHZ = new System.Windows.Forms.Label();
      this.btn205_1 = new System.Windows.Forms.Button();
      this.d205_2 = new System.Windows.Forms.TextBox();
      this.d205_1 = new System.Windows.Forms.TextBox();
      this.lbSTCNT = new System.Windows.Forms.Label();
      this.lbTM1 = new System.Windows.Forms.Label();
      this.btn207_1 = new System.Windows.Forms.Button();
      this.gbp2_6 = new System.Windows.Forms.GroupBox();
      this.btn207_2 = new System.Windows.Forms.Button();
      this.lbUFSR = new System.Windows.Forms.Label();
      this.d207_1 = new System.Windows.Forms.TextBox();
      this.d207_2 = new System.Windows.Forms.TextBox();
      this.lbRFTM = new System.Windows.Forms.Label();
      this.d207_3 = new System.Windows.Forms.TextBox();
      this.lbULT = new System.Windows.Forms.Label();
      this.gbp2_2 = new System.Windows.Forms.GroupBox();
      this.lbTemp2 = new System.Windows.Forms.Label();
      this.lbLBCNT2 = new System.Windows.Forms.Label();
      this.lbLTCNT = new System.Windows.Forms.Label();
      this.btn206_2 = new System.Windows.Forms.Button();
      this.btn206_3 = new System.Windows.Forms.Button();
      this.d206_8 = new System.Windows.Forms.TextBox();
      this.lbCNT6 = new System.Windows.Forms.Label();
      this.d206_10 = new System.Windows.Forms.TextBox();
      this.lbCNT7 = new System.Windows.Forms.Label();
      this.d206_11 = new System.Windows.Forms.TextBox();
      this.lbCNT9 = new System.Windows.Forms.Label();
      this.d206_13 = new System.Windows.Forms.TextBox();
      this.ck206_5 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.lbCNT8 = new System.Windows.Forms.Label();
      this.d206_12 = new System.Windows.Forms.TextBox();
      this.ck206_4 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck206_2 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck206_3 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.ck206_1 = new mivanor.jalrevo.configurator.util.AGCheckBox();
      this.d206_9 = new System.Windows.Forms.TextBox();
      this.lbFCNT2 = new System.Windows.Forms.Label();
      this.d206_7 = new System.Windows.Forms.TextBox();
      this.d206_6 = new System.Windows.Forms.TextBox();
      this.lbLOVI = new System.Windows.Forms.Label();
      this.d206_2 = new System.Windows.Forms.TextBox();
      this.d206_1 = new System.Windows.Forms.TextBox();
      this.btn206_1 = new System.Windows.Forms.Button();
      this.d206_5 = new System.Windows.Forms.TextBox();
      this.lbTMSC = new System.Windows.Forms.Label();
      this.d206_3 = new System.Windows.Forms.TextBox();
      this.lbTM2 = new System.Windows.Forms.Label();
      this.gbp2_7 = new System.Windows.Forms.GroupBox();
      this.drPWm = new System.Windows.Forms.TextBox();
      this.lbMXIP = new System.Windows.Forms.Label();
      this.otLMm = new System.Windows.Forms.TextBox();
      this.lbOLM100 = new System.Windows.Forms.Label();
      this.btnCKPW = new System.Windows.Forms.Button();
      this.otPWm = new System.Windows.Forms.TextBox();
      this.inPWm = new System.Windows.Forms.TextBox();
      this.lbOP100 = new System.Windows.Forms.Label();
      this.lbIP100 = new System.Windows.Forms.Label();
      this.gbp2_5 = new System.Windows.Forms.GroupBox();
      this.btn204 = new System.Windows.Forms.Button();
      this.d204_2 = new System.Windows.Forms.TextBox();
      this.d204_1 = new System.Windows.Forms.TextBox();
      this.lbLSPW = new System.Windows.Forms.Label();
      this.lbCMEN3 = new System.Windows.Forms.Label();
      this.gbp2_4 = new System.Windows.Forms.GroupBox();
      this.btn203 = new System.Windows.Forms.Button();
      this.d203_2 = new System.Windows.Forms.TextBox();
      this.d203_1 = new System.Windows.Forms.TextBox();
      this.lbAPPPW = new System.Windows.Forms.Label();
      this.lbCMEN2 = new System.Windows.Forms.Label();
      this.gbp2_3 = new System.Windows.Forms.GroupBox();
      this.btn202 = new System.Windows.Forms.Button();
      this.d202_2 = new System.Windows.Forms.TextBox();
      this.d202_1 = new System.Windows.Forms.TextBox();
      this.lbACPW = new System.Windows.Forms.Label();
      this.lbCMEN1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btnDWN = new System.Windows.Forms.Button();
      this.btnUPL = new System.Windows.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.gbp2_1.SuspendLayout();
      this.gbp2_6.SuspendLayout();
      this.gbp2_2.SuspendLayout();
      this.gbp2_7.SuspendLayout();
      this.gbp2_5.SuspendLayout();
      this.gbp2_4.SuspendLayout();
      this.gbp2_3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbp2_1
      // 
      this.gbp2_1.Controls.Add(this.btn205_2);
      this.gbp2_1.Controls.Add(this.lbCNT1);
      this.gbp2_1.Controls.Add(this.d205_7);
      this.gbp2_1.Controls.Add(this.lbCNT2);
      this.gbp2_1.Controls.Add(this.d205_8);
      this.gbp2_1.Controls.Add(this.d205_13);
      this.gbp2_1.Controls.Add(this.lbCNT5);
      this.gbp2_1.Controls.Add(this.d205_11);
      this.gbp2_1.Controls.Add(this.lbOTCR);
      this.gbp2_1.Controls.Add(this.ck205_6);
      this.gbp2_1.Controls.Add(this.lbCNT4);
      this.gbp2_1.Controls.Add(this.d205_12);
      this.gbp2_1.Controls.Add(this.lbTemp1);
      this.gbp2_1.Controls.Add(this.d205_10);
      this.gbp2_1.Controls.Add(this.ck205_5);
      this.gbp2_1.Controls.Add(this.lbCNT3);
      this.gbp2_1.Controls.Add(this.d205_9);
      this.gbp2_1.Controls.Add(this.ck205_4);
      this.gbp2_1.Controls.Add(this.ck205_2);
      this.gbp2_1.Controls.Add(this.ck205_3);
      this.gbp2_1.Controls.Add(this.ck205_1);
      this.gbp2_1.Controls.Add(this.d205_6);
      this.gbp2_1.Controls.Add(this.d205_5);
      this.gbp2_1.Controls.Add(this.d205_4);
      this.gbp2_1.Controls.Add(this.d205_3);
      this.gbp2_1.Controls.Add(this.lbFCNT1);
      this.gbp2_1.Controls.Add(this.lbINVHZ);
      this.gbp2_1.Controls.Add(this.btn205_1);
      this.gbp2_1.Controls.Add(this.d205_2);
      this.gbp2_1.Controls.Add(this.d205_1);
      this.gbp2_1.Controls.Add(this.lbSTCNT);
      this.gbp2_1.Controls.Add(this.lbTM1);
      this.gbp2_1.Location = new System.Drawing.Point(3, 3);
      this.gbp2_1.Name = "gbp2_1";
      this.gbp2_1.Size = new System.Drawing.Size(484, 350);
      this.gbp2_1.TabIndex = 25;
      this.gbp2_1.TabStop = false;
      this.gbp2_1.Text = "Control Gear Diagnostics";
      // 
      // btn205_2
      // 
      this.btn205_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn205_2.Location = new System.Drawing.Point(368, 304);
      this.btn205_2.Name = "btn205_2";
      this.btn205_2.Size = new System.Drawing.Size(110, 32);
      this.btn205_2.TabIndex = 66;
      this.btn205_2.Text = "Reset Error ";
      this.btn205_2.UseVisualStyleBackColor = true;
      this.btn205_2.Click += new System.EventHandler(this.Button4_Click);
      // 
      // lbCNT1
      // 
      this.lbCNT1.Location = new System.Drawing.Point(297, 148);
      this.lbCNT1.Name = "lbCNT1";
      this.lbCNT1.Size = new System.Drawing.Size(96, 16);
      this.lbCNT1.TabIndex = 65;
      this.lbCNT1.Text = "Count:";
      this.lbCNT1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_7
      // 
      this.d205_7.BackColor = System.Drawing.SystemColors.Window;
      this.d205_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_7.Location = new System.Drawing.Point(397, 146);
      this.d205_7.Name = "d205_7";
      this.d205_7.ReadOnly = true;
      this.d205_7.Size = new System.Drawing.Size(81, 23);
      this.d205_7.TabIndex = 64;
      // 
      // lbCNT2
      // 
      this.lbCNT2.Location = new System.Drawing.Point(297, 178);
      this.lbCNT2.Name = "lbCNT2";
      this.lbCNT2.Size = new System.Drawing.Size(96, 16);
      this.lbCNT2.TabIndex = 63;
      this.lbCNT2.Text = "Count:";
      this.lbCNT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_8
      // 
      this.d205_8.BackColor = System.Drawing.SystemColors.Window;
      this.d205_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_8.Location = new System.Drawing.Point(397, 176);
      this.d205_8.Name = "d205_8";
      this.d205_8.ReadOnly = true;
      this.d205_8.Size = new System.Drawing.Size(81, 23);
      this.d205_8.TabIndex = 62;
      // 
      // d205_13
      // 
      this.d205_13.BackColor = System.Drawing.SystemColors.Window;
      this.d205_13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_13.Location = new System.Drawing.Point(356, 86);
      this.d205_13.Name = "d205_13";
      this.d205_13.ReadOnly = true;
      this.d205_13.Size = new System.Drawing.Size(81, 23);
      this.d205_13.TabIndex = 61;
      // 
      // lbCNT5
      // 
      this.lbCNT5.Location = new System.Drawing.Point(297, 268);
      this.lbCNT5.Name = "lbCNT5";
      this.lbCNT5.Size = new System.Drawing.Size(96, 16);
      this.lbCNT5.TabIndex = 57;
      this.lbCNT5.Text = "Count:";
      this.lbCNT5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_11
      // 
      this.d205_11.BackColor = System.Drawing.SystemColors.Window;
      this.d205_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_11.Location = new System.Drawing.Point(397, 266);
      this.d205_11.Name = "d205_11";
      this.d205_11.ReadOnly = true;
      this.d205_11.Size = new System.Drawing.Size(81, 23);
      this.d205_11.TabIndex = 56;
      // 
      // lbOTCR
      // 
      this.lbOTCR.Location = new System.Drawing.Point(199, 88);
      this.lbOTCR.Name = "lbOTCR";
      this.lbOTCR.Size = new System.Drawing.Size(153, 16);
      this.lbOTCR.TabIndex = 60;
      this.lbOTCR.Text = "Output Current %:";
      this.lbOTCR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // ck205_6
      // 
      this.ck205_6.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_6.LeftAlight = true;
      this.ck205_6.Location = new System.Drawing.Point(62, 268);
      this.ck205_6.Name = "ck205_6";
      this.ck205_6.ReadOnly = true;
      this.ck205_6.Size = new System.Drawing.Size(164, 20);
      this.ck205_6.TabIndex = 55;
      this.ck205_6.Text = "by Thermal Shutdown";
      this.ck205_6.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_6.UseVisualStyleBackColor = true;
      // 
      // lbCNT4
      // 
      this.lbCNT4.Location = new System.Drawing.Point(297, 238);
      this.lbCNT4.Name = "lbCNT4";
      this.lbCNT4.Size = new System.Drawing.Size(96, 16);
      this.lbCNT4.TabIndex = 54;
      this.lbCNT4.Text = "Count:";
      this.lbCNT4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_12
      // 
      this.d205_12.BackColor = System.Drawing.SystemColors.Window;
      this.d205_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_12.Location = new System.Drawing.Point(112, 86);
      this.d205_12.Name = "d205_12";
      this.d205_12.ReadOnly = true;
      this.d205_12.Size = new System.Drawing.Size(81, 23);
      this.d205_12.TabIndex = 59;
      // 
      // lbTemp1
      // 
      this.lbTemp1.Location = new System.Drawing.Point(6, 88);
      this.lbTemp1.Name = "lbTemp1";
      this.lbTemp1.Size = new System.Drawing.Size(100, 16);
      this.lbTemp1.TabIndex = 58;
      this.lbTemp1.Text = "Temperature:";
      this.lbTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_10
      // 
      this.d205_10.BackColor = System.Drawing.SystemColors.Window;
      this.d205_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_10.Location = new System.Drawing.Point(397, 236);
      this.d205_10.Name = "d205_10";
      this.d205_10.ReadOnly = true;
      this.d205_10.Size = new System.Drawing.Size(81, 23);
      this.d205_10.TabIndex = 53;
      // 
      // ck205_5
      // 
      this.ck205_5.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_5.LeftAlight = true;
      this.ck205_5.Location = new System.Drawing.Point(62, 238);
      this.ck205_5.Name = "ck205_5";
      this.ck205_5.ReadOnly = true;
      this.ck205_5.Size = new System.Drawing.Size(164, 20);
      this.ck205_5.TabIndex = 52;
      this.ck205_5.Text = "by Thermal Derating";
      this.ck205_5.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_5.UseVisualStyleBackColor = true;
      // 
      // lbCNT3
      // 
      this.lbCNT3.Location = new System.Drawing.Point(297, 208);
      this.lbCNT3.Name = "lbCNT3";
      this.lbCNT3.Size = new System.Drawing.Size(96, 16);
      this.lbCNT3.TabIndex = 51;
      this.lbCNT3.Text = "Count:";
      this.lbCNT3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d205_9
      // 
      this.d205_9.BackColor = System.Drawing.SystemColors.Window;
      this.d205_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_9.Location = new System.Drawing.Point(397, 206);
      this.d205_9.Name = "d205_9";
      this.d205_9.ReadOnly = true;
      this.d205_9.Size = new System.Drawing.Size(81, 23);
      this.d205_9.TabIndex = 50;
      // 
      // ck205_4
      // 
      this.ck205_4.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_4.LeftAlight = true;
      this.ck205_4.Location = new System.Drawing.Point(62, 208);
      this.ck205_4.Name = "ck205_4";
      this.ck205_4.ReadOnly = true;
      this.ck205_4.Size = new System.Drawing.Size(164, 20);
      this.ck205_4.TabIndex = 49;
      this.ck205_4.Text = "by Over-load/Power";
      this.ck205_4.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_4.UseVisualStyleBackColor = true;
      // 
      // ck205_2
      // 
      this.ck205_2.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_2.LeftAlight = true;
      this.ck205_2.Location = new System.Drawing.Point(62, 148);
      this.ck205_2.Name = "ck205_2";
      this.ck205_2.ReadOnly = true;
      this.ck205_2.Size = new System.Drawing.Size(164, 20);
      this.ck205_2.TabIndex = 48;
      this.ck205_2.Text = "by Under-Voltage";
      this.ck205_2.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_2.UseVisualStyleBackColor = true;
      // 
      // ck205_3
      // 
      this.ck205_3.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_3.LeftAlight = true;
      this.ck205_3.Location = new System.Drawing.Point(62, 178);
      this.ck205_3.Name = "ck205_3";
      this.ck205_3.ReadOnly = true;
      this.ck205_3.Size = new System.Drawing.Size(164, 20);
      this.ck205_3.TabIndex = 47;
      this.ck205_3.Text = "by Over-Voltage";
      this.ck205_3.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_3.UseVisualStyleBackColor = true;
      // 
      // ck205_1
      // 
      this.ck205_1.EditableColor = System.Drawing.SystemColors.Info;
      this.ck205_1.LeftAlight = true;
      this.ck205_1.Location = new System.Drawing.Point(10, 118);
      this.ck205_1.Name = "ck205_1";
      this.ck205_1.ReadOnly = true;
      this.ck205_1.Size = new System.Drawing.Size(253, 20);
      this.ck205_1.TabIndex = 46;
      this.ck205_1.Text = "Control Gear Failure (Overall)";
      this.ck205_1.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck205_1.UseVisualStyleBackColor = true;
      // 
      // d205_6
      // 
      this.d205_6.BackColor = System.Drawing.SystemColors.Window;
      this.d205_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_6.Location = new System.Drawing.Point(397, 116);
      this.d205_6.Name = "d205_6";
      this.d205_6.ReadOnly = true;
      this.d205_6.Size = new System.Drawing.Size(81, 23);
      this.d205_6.TabIndex = 45;
      // 
      // d205_5
      // 
      this.d205_5.BackColor = System.Drawing.SystemColors.Window;
      this.d205_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_5.Location = new System.Drawing.Point(280, 56);
      this.d205_5.Name = "d205_5";
      this.d205_5.ReadOnly = true;
      this.d205_5.Size = new System.Drawing.Size(81, 23);
      this.d205_5.TabIndex = 44;
      // 
      // d205_4
      // 
      this.d205_4.BackColor = System.Drawing.SystemColors.Window;
      this.d205_4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_4.Location = new System.Drawing.Point(196, 56);
      this.d205_4.Name = "d205_4";
      this.d205_4.ReadOnly = true;
      this.d205_4.Size = new System.Drawing.Size(81, 23);
      this.d205_4.TabIndex = 43;
      // 
      // d205_3
      // 
      this.d205_3.BackColor = System.Drawing.SystemColors.Window;
      this.d205_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_3.Location = new System.Drawing.Point(112, 56);
      this.d205_3.Name = "d205_3";
      this.d205_3.ReadOnly = true;
      this.d205_3.Size = new System.Drawing.Size(81, 23);
      this.d205_3.TabIndex = 42;
      // 
      // lbFCNT1
      // 
      this.lbFCNT1.Location = new System.Drawing.Point(269, 118);
      this.lbFCNT1.Name = "lbFCNT1";
      this.lbFCNT1.Size = new System.Drawing.Size(124, 16);
      this.lbFCNT1.TabIndex = 40;
      this.lbFCNT1.Text = "Failure Count:";
      this.lbFCNT1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbINVHZ
      // 
      this.lbINVHZ.Location = new System.Drawing.Point(6, 58);
      this.lbINVHZ.Name = "lbINVHZ";
      this.lbINVHZ.Size = new System.Drawing.Size(100, 16);
      this.lbINVHZ.TabIndex = 38;
      this.lbINVHZ.Text = "Input V/Hz/PF.:";
      this.lbINVHZ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btn205_1
      // 
      this.btn205_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn205_1.Location = new System.Drawing.Point(252, 304);
      this.btn205_1.Name = "btn205_1";
      this.btn205_1.Size = new System.Drawing.Size(110, 32);
      this.btn205_1.TabIndex = 37;
      this.btn205_1.Text = "Download";
      this.btn205_1.UseVisualStyleBackColor = true;
      this.btn205_1.Click += new System.EventHandler(this.Button3_Click);
      // 
      // d205_2
      // 
      this.d205_2.BackColor = System.Drawing.SystemColors.Window;
      this.d205_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_2.Location = new System.Drawing.Point(112, 26);
      this.d205_2.Name = "d205_2";
      this.d205_2.ReadOnly = true;
      this.d205_2.Size = new System.Drawing.Size(81, 23);
      this.d205_2.TabIndex = 36;
      // 
      // d205_1
      // 
      this.d205_1.BackColor = System.Drawing.SystemColors.Window;
      this.d205_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d205_1.Location = new System.Drawing.Point(283, 26);
      this.d205_1.Name = "d205_1";
      this.d205_1.ReadOnly = true;
      this.d205_1.Size = new System.Drawing.Size(195, 23);
      this.d205_1.TabIndex = 35;
      // 
      // lbSTCNT
      // 
      this.lbSTCNT.Location = new System.Drawing.Point(6, 28);
      this.lbSTCNT.Name = "lbSTCNT";
      this.lbSTCNT.Size = new System.Drawing.Size(100, 16);
      this.lbSTCNT.TabIndex = 34;
      this.lbSTCNT.Text = "Start Count:";
      this.lbSTCNT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbTM1
      // 
      this.lbTM1.Location = new System.Drawing.Point(197, 28);
      this.lbTM1.Name = "lbTM1";
      this.lbTM1.Size = new System.Drawing.Size(80, 16);
      this.lbTM1.TabIndex = 33;
      this.lbTM1.Text = "Time:";
      this.lbTM1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btn207_1
      // 
      this.btn207_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn207_1.Location = new System.Drawing.Point(252, 90);
      this.btn207_1.Name = "btn207_1";
      this.btn207_1.Size = new System.Drawing.Size(110, 32);
      this.btn207_1.TabIndex = 42;
      this.btn207_1.Text = "Download";
      this.btn207_1.UseVisualStyleBackColor = true;
      this.btn207_1.Click += new System.EventHandler(this.Button2_Click);
      // 
      // gbp2_6
      // 
      this.gbp2_6.Controls.Add(this.btn207_2);
      this.gbp2_6.Controls.Add(this.lbUFSR);
      this.gbp2_6.Controls.Add(this.d207_1);
      this.gbp2_6.Controls.Add(this.d207_2);
      this.gbp2_6.Controls.Add(this.lbRFTM);
      this.gbp2_6.Controls.Add(this.d207_3);
      this.gbp2_6.Controls.Add(this.lbULT);
      this.gbp2_6.Controls.Add(this.btn207_1);
      this.gbp2_6.Location = new System.Drawing.Point(3, 687);
      this.gbp2_6.Name = "gbp2_6";
      this.gbp2_6.Size = new System.Drawing.Size(484, 134);
      this.gbp2_6.TabIndex = 27;
      this.gbp2_6.TabStop = false;
      this.gbp2_6.Text = "Luminaire Maintenance ";
      // 
      // btn207_2
      // 
      this.btn207_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn207_2.Location = new System.Drawing.Point(368, 90);
      this.btn207_2.Name = "btn207_2";
      this.btn207_2.Size = new System.Drawing.Size(110, 32);
      this.btn207_2.TabIndex = 49;
      this.btn207_2.Text = "Upload";
      this.btn207_2.UseVisualStyleBackColor = true;
      this.btn207_2.Click += new System.EventHandler(this.button7_Click);
      // 
      // lbUFSR
      // 
      this.lbUFSR.Location = new System.Drawing.Point(10, 58);
      this.lbUFSR.Name = "lbUFSR";
      this.lbUFSR.Size = new System.Drawing.Size(120, 16);
      this.lbUFSR.TabIndex = 48;
      this.lbUFSR.Text = "Useful Starts:";
      this.lbUFSR.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d207_1
      // 
      this.d207_1.BackColor = System.Drawing.Color.LightCyan;
      this.d207_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d207_1.Location = new System.Drawing.Point(134, 26);
      this.d207_1.Name = "d207_1";
      this.d207_1.Size = new System.Drawing.Size(105, 23);
      this.d207_1.TabIndex = 47;
      this.d207_1.TextChanged += new System.EventHandler(this.textBox27_TextChanged);
      // 
      // d207_2
      // 
      this.d207_2.BackColor = System.Drawing.Color.LightCyan;
      this.d207_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d207_2.Location = new System.Drawing.Point(373, 26);
      this.d207_2.Name = "d207_2";
      this.d207_2.Size = new System.Drawing.Size(105, 23);
      this.d207_2.TabIndex = 46;
      this.d207_2.TextChanged += new System.EventHandler(this.textBox5_TextChanged);
      // 
      // lbRFTM
      // 
      this.lbRFTM.Location = new System.Drawing.Point(249, 28);
      this.lbRFTM.Name = "lbRFTM";
      this.lbRFTM.Size = new System.Drawing.Size(120, 16);
      this.lbRFTM.TabIndex = 45;
      this.lbRFTM.Text = "Ref. Temp.:";
      this.lbRFTM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d207_3
      // 
      this.d207_3.BackColor = System.Drawing.Color.LightCyan;
      this.d207_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d207_3.Location = new System.Drawing.Point(134, 56);
      this.d207_3.Name = "d207_3";
      this.d207_3.Size = new System.Drawing.Size(105, 23);
      this.d207_3.TabIndex = 44;
      this.d207_3.TextChanged += new System.EventHandler(this.textBox4_TextChanged);
      // 
      // lbULT
      // 
      this.lbULT.Location = new System.Drawing.Point(10, 28);
      this.lbULT.Name = "lbULT";
      this.lbULT.Size = new System.Drawing.Size(120, 16);
      this.lbULT.TabIndex = 43;
      this.lbULT.Text = "Useful Lifetime:";
      this.lbULT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbp2_2
      // 
      this.gbp2_2.Controls.Add(this.lbTemp2);
      this.gbp2_2.Controls.Add(this.lbLBCNT2);
      this.gbp2_2.Controls.Add(this.lbLTCNT);
      this.gbp2_2.Controls.Add(this.btn206_2);
      this.gbp2_2.Controls.Add(this.btn206_3);
      this.gbp2_2.Controls.Add(this.d206_8);
      this.gbp2_2.Controls.Add(this.lbCNT6);
      this.gbp2_2.Controls.Add(this.d206_10);
      this.gbp2_2.Controls.Add(this.lbCNT7);
      this.gbp2_2.Controls.Add(this.d206_11);
      this.gbp2_2.Controls.Add(this.lbCNT9);
      this.gbp2_2.Controls.Add(this.d206_13);
      this.gbp2_2.Controls.Add(this.ck206_5);
      this.gbp2_2.Controls.Add(this.lbCNT8);
      this.gbp2_2.Controls.Add(this.d206_12);
      this.gbp2_2.Controls.Add(this.ck206_4);
      this.gbp2_2.Controls.Add(this.ck206_2);
      this.gbp2_2.Controls.Add(this.ck206_3);
      this.gbp2_2.Controls.Add(this.ck206_1);
      this.gbp2_2.Controls.Add(this.d206_9);
      this.gbp2_2.Controls.Add(this.lbFCNT2);
      this.gbp2_2.Controls.Add(this.d206_7);
      this.gbp2_2.Controls.Add(this.d206_6);
      this.gbp2_2.Controls.Add(this.lbLOVI);
      this.gbp2_2.Controls.Add(this.d206_2);
      this.gbp2_2.Controls.Add(this.d206_1);
      this.gbp2_2.Controls.Add(this.btn206_1);
      this.gbp2_2.Controls.Add(this.d206_5);
      this.gbp2_2.Controls.Add(this.lbTMSC);
      this.gbp2_2.Controls.Add(this.d206_3);
      this.gbp2_2.Controls.Add(this.lbTM2);
      this.gbp2_2.Location = new System.Drawing.Point(3, 359);
      this.gbp2_2.Name = "gbp2_2";
      this.gbp2_2.Size = new System.Drawing.Size(484, 322);
      this.gbp2_2.TabIndex = 62;
      this.gbp2_2.TabStop = false;
      this.gbp2_2.Text = "Light Source Diagnostics";
      // 
      // lbTemp2
      // 
      this.lbTemp2.Location = new System.Drawing.Point(286, 88);
      this.lbTemp2.Name = "lbTemp2";
      this.lbTemp2.Size = new System.Drawing.Size(105, 16);
      this.lbTemp2.TabIndex = 86;
      this.lbTemp2.Text = "Temperature:";
      this.lbTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbLBCNT2
      // 
      this.lbLBCNT2.Location = new System.Drawing.Point(10, 58);
      this.lbLBCNT2.Name = "lbLBCNT2";
      this.lbLBCNT2.Size = new System.Drawing.Size(100, 16);
      this.lbLBCNT2.TabIndex = 85;
      this.lbLBCNT2.Text = "Light Count 2:";
      this.lbLBCNT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbLTCNT
      // 
      this.lbLTCNT.Location = new System.Drawing.Point(10, 28);
      this.lbLTCNT.Name = "lbLTCNT";
      this.lbLTCNT.Size = new System.Drawing.Size(100, 16);
      this.lbLTCNT.TabIndex = 84;
      this.lbLTCNT.Text = "Light Count:";
      this.lbLTCNT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btn206_2
      // 
      this.btn206_2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn206_2.Location = new System.Drawing.Point(252, 274);
      this.btn206_2.Name = "btn206_2";
      this.btn206_2.Size = new System.Drawing.Size(110, 32);
      this.btn206_2.TabIndex = 83;
      this.btn206_2.Text = "Upload";
      this.btn206_2.UseVisualStyleBackColor = true;
      this.btn206_2.Click += new System.EventHandler(this.button6_Click);
      // 
      // btn206_3
      // 
      this.btn206_3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn206_3.Location = new System.Drawing.Point(368, 274);
      this.btn206_3.Name = "btn206_3";
      this.btn206_3.Size = new System.Drawing.Size(110, 32);
      this.btn206_3.TabIndex = 82;
      this.btn206_3.Text = "Reset Error";
      this.btn206_3.UseVisualStyleBackColor = true;
      this.btn206_3.Click += new System.EventHandler(this.Button5_Click);
      // 
      // d206_8
      // 
      this.d206_8.BackColor = System.Drawing.SystemColors.Window;
      this.d206_8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_8.Location = new System.Drawing.Point(397, 86);
      this.d206_8.Name = "d206_8";
      this.d206_8.ReadOnly = true;
      this.d206_8.Size = new System.Drawing.Size(81, 23);
      this.d206_8.TabIndex = 81;
      // 
      // lbCNT6
      // 
      this.lbCNT6.Location = new System.Drawing.Point(297, 148);
      this.lbCNT6.Name = "lbCNT6";
      this.lbCNT6.Size = new System.Drawing.Size(96, 20);
      this.lbCNT6.TabIndex = 80;
      this.lbCNT6.Text = "Count:";
      this.lbCNT6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_10
      // 
      this.d206_10.BackColor = System.Drawing.SystemColors.Window;
      this.d206_10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_10.Location = new System.Drawing.Point(397, 146);
      this.d206_10.Name = "d206_10";
      this.d206_10.ReadOnly = true;
      this.d206_10.Size = new System.Drawing.Size(81, 23);
      this.d206_10.TabIndex = 79;
      // 
      // lbCNT7
      // 
      this.lbCNT7.Location = new System.Drawing.Point(297, 178);
      this.lbCNT7.Name = "lbCNT7";
      this.lbCNT7.Size = new System.Drawing.Size(96, 20);
      this.lbCNT7.TabIndex = 78;
      this.lbCNT7.Text = "Count:";
      this.lbCNT7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_11
      // 
      this.d206_11.BackColor = System.Drawing.SystemColors.Window;
      this.d206_11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_11.Location = new System.Drawing.Point(397, 176);
      this.d206_11.Name = "d206_11";
      this.d206_11.ReadOnly = true;
      this.d206_11.Size = new System.Drawing.Size(81, 23);
      this.d206_11.TabIndex = 77;
      // 
      // lbCNT9
      // 
      this.lbCNT9.Location = new System.Drawing.Point(297, 238);
      this.lbCNT9.Name = "lbCNT9";
      this.lbCNT9.Size = new System.Drawing.Size(96, 20);
      this.lbCNT9.TabIndex = 76;
      this.lbCNT9.Text = "Count:";
      this.lbCNT9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_13
      // 
      this.d206_13.BackColor = System.Drawing.SystemColors.Window;
      this.d206_13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_13.Location = new System.Drawing.Point(397, 236);
      this.d206_13.Name = "d206_13";
      this.d206_13.ReadOnly = true;
      this.d206_13.Size = new System.Drawing.Size(81, 23);
      this.d206_13.TabIndex = 75;
      // 
      // ck206_5
      // 
      this.ck206_5.EditableColor = System.Drawing.SystemColors.Info;
      this.ck206_5.LeftAlight = true;
      this.ck206_5.Location = new System.Drawing.Point(62, 238);
      this.ck206_5.Name = "ck206_5";
      this.ck206_5.ReadOnly = true;
      this.ck206_5.Size = new System.Drawing.Size(164, 20);
      this.ck206_5.TabIndex = 74;
      this.ck206_5.Text = "by Thermal Shutdown";
      this.ck206_5.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck206_5.UseVisualStyleBackColor = true;
      // 
      // lbCNT8
      // 
      this.lbCNT8.Location = new System.Drawing.Point(297, 208);
      this.lbCNT8.Name = "lbCNT8";
      this.lbCNT8.Size = new System.Drawing.Size(96, 20);
      this.lbCNT8.TabIndex = 73;
      this.lbCNT8.Text = "Count:";
      this.lbCNT8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_12
      // 
      this.d206_12.BackColor = System.Drawing.SystemColors.Window;
      this.d206_12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_12.Location = new System.Drawing.Point(397, 206);
      this.d206_12.Name = "d206_12";
      this.d206_12.ReadOnly = true;
      this.d206_12.Size = new System.Drawing.Size(81, 23);
      this.d206_12.TabIndex = 72;
      // 
      // ck206_4
      // 
      this.ck206_4.EditableColor = System.Drawing.SystemColors.Info;
      this.ck206_4.LeftAlight = true;
      this.ck206_4.Location = new System.Drawing.Point(62, 208);
      this.ck206_4.Name = "ck206_4";
      this.ck206_4.ReadOnly = true;
      this.ck206_4.Size = new System.Drawing.Size(164, 20);
      this.ck206_4.TabIndex = 71;
      this.ck206_4.Text = "by Thermal Derating";
      this.ck206_4.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck206_4.UseVisualStyleBackColor = true;
      // 
      // ck206_2
      // 
      this.ck206_2.EditableColor = System.Drawing.SystemColors.Info;
      this.ck206_2.LeftAlight = true;
      this.ck206_2.Location = new System.Drawing.Point(62, 148);
      this.ck206_2.Name = "ck206_2";
      this.ck206_2.ReadOnly = true;
      this.ck206_2.Size = new System.Drawing.Size(164, 20);
      this.ck206_2.TabIndex = 67;
      this.ck206_2.Text = "by Short Circuit";
      this.ck206_2.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck206_2.UseVisualStyleBackColor = true;
      // 
      // ck206_3
      // 
      this.ck206_3.EditableColor = System.Drawing.SystemColors.Info;
      this.ck206_3.LeftAlight = true;
      this.ck206_3.Location = new System.Drawing.Point(62, 178);
      this.ck206_3.Name = "ck206_3";
      this.ck206_3.ReadOnly = true;
      this.ck206_3.Size = new System.Drawing.Size(164, 20);
      this.ck206_3.TabIndex = 66;
      this.ck206_3.Text = "by Open Circuit";
      this.ck206_3.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck206_3.UseVisualStyleBackColor = true;
      // 
      // ck206_1
      // 
      this.ck206_1.EditableColor = System.Drawing.SystemColors.Info;
      this.ck206_1.LeftAlight = true;
      this.ck206_1.Location = new System.Drawing.Point(10, 118);
      this.ck206_1.Name = "ck206_1";
      this.ck206_1.ReadOnly = true;
      this.ck206_1.Size = new System.Drawing.Size(253, 20);
      this.ck206_1.TabIndex = 49;
      this.ck206_1.Text = "Light Source Failure (Overall)";
      this.ck206_1.TickColor = System.Drawing.SystemColors.ControlText;
      this.ck206_1.UseVisualStyleBackColor = true;
      // 
      // d206_9
      // 
      this.d206_9.BackColor = System.Drawing.SystemColors.Window;
      this.d206_9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_9.Location = new System.Drawing.Point(397, 116);
      this.d206_9.Name = "d206_9";
      this.d206_9.ReadOnly = true;
      this.d206_9.Size = new System.Drawing.Size(81, 23);
      this.d206_9.TabIndex = 48;
      // 
      // lbFCNT2
      // 
      this.lbFCNT2.Location = new System.Drawing.Point(269, 120);
      this.lbFCNT2.Name = "lbFCNT2";
      this.lbFCNT2.Size = new System.Drawing.Size(124, 16);
      this.lbFCNT2.TabIndex = 47;
      this.lbFCNT2.Text = "Failure Count:";
      this.lbFCNT2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_7
      // 
      this.d206_7.BackColor = System.Drawing.SystemColors.Window;
      this.d206_7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_7.Location = new System.Drawing.Point(199, 84);
      this.d206_7.Name = "d206_7";
      this.d206_7.ReadOnly = true;
      this.d206_7.Size = new System.Drawing.Size(81, 23);
      this.d206_7.TabIndex = 46;
      // 
      // d206_6
      // 
      this.d206_6.BackColor = System.Drawing.SystemColors.Window;
      this.d206_6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_6.Location = new System.Drawing.Point(114, 84);
      this.d206_6.Name = "d206_6";
      this.d206_6.ReadOnly = true;
      this.d206_6.Size = new System.Drawing.Size(81, 23);
      this.d206_6.TabIndex = 45;
      // 
      // lbLOVI
      // 
      this.lbLOVI.Location = new System.Drawing.Point(10, 88);
      this.lbLOVI.Name = "lbLOVI";
      this.lbLOVI.Size = new System.Drawing.Size(100, 16);
      this.lbLOVI.TabIndex = 44;
      this.lbLOVI.Text = "Output V/I:";
      this.lbLOVI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_2
      // 
      this.d206_2.BackColor = System.Drawing.SystemColors.Window;
      this.d206_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_2.Location = new System.Drawing.Point(283, 26);
      this.d206_2.Name = "d206_2";
      this.d206_2.ReadOnly = true;
      this.d206_2.Size = new System.Drawing.Size(195, 23);
      this.d206_2.TabIndex = 43;
      // 
      // d206_1
      // 
      this.d206_1.BackColor = System.Drawing.SystemColors.Window;
      this.d206_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_1.Location = new System.Drawing.Point(114, 26);
      this.d206_1.Name = "d206_1";
      this.d206_1.ReadOnly = true;
      this.d206_1.Size = new System.Drawing.Size(81, 23);
      this.d206_1.TabIndex = 42;
      // 
      // btn206_1
      // 
      this.btn206_1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn206_1.Location = new System.Drawing.Point(136, 274);
      this.btn206_1.Name = "btn206_1";
      this.btn206_1.Size = new System.Drawing.Size(110, 32);
      this.btn206_1.TabIndex = 41;
      this.btn206_1.Text = "Download";
      this.btn206_1.UseVisualStyleBackColor = true;
      this.btn206_1.Click += new System.EventHandler(this.Button1_Click_1);
      // 
      // d206_5
      // 
      this.d206_5.BackColor = System.Drawing.Color.LightCyan;
      this.d206_5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_5.Location = new System.Drawing.Point(283, 56);
      this.d206_5.Name = "d206_5";
      this.d206_5.Size = new System.Drawing.Size(195, 23);
      this.d206_5.TabIndex = 40;
      this.d206_5.TextChanged += new System.EventHandler(this.textBox14_TextChanged);
      // 
      // lbTMSC
      // 
      this.lbTMSC.Location = new System.Drawing.Point(197, 58);
      this.lbTMSC.Name = "lbTMSC";
      this.lbTMSC.Size = new System.Drawing.Size(78, 16);
      this.lbTMSC.TabIndex = 39;
      this.lbTMSC.Text = "Time 2:";
      this.lbTMSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // d206_3
      // 
      this.d206_3.BackColor = System.Drawing.Color.LightCyan;
      this.d206_3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d206_3.Location = new System.Drawing.Point(114, 55);
      this.d206_3.Name = "d206_3";
      this.d206_3.Size = new System.Drawing.Size(81, 23);
      this.d206_3.TabIndex = 38;
      this.d206_3.TextChanged += new System.EventHandler(this.textBox13_TextChanged);
      // 
      // lbTM2
      // 
      this.lbTM2.Location = new System.Drawing.Point(197, 28);
      this.lbTM2.Name = "lbTM2";
      this.lbTM2.Size = new System.Drawing.Size(80, 16);
      this.lbTM2.TabIndex = 37;
      this.lbTM2.Text = "Time:";
      this.lbTM2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbp2_7
      // 
      this.gbp2_7.Controls.Add(this.drPWm);
      this.gbp2_7.Controls.Add(this.lbMXIP);
      this.gbp2_7.Controls.Add(this.otLMm);
      this.gbp2_7.Controls.Add(this.lbOLM100);
      this.gbp2_7.Controls.Add(this.btnCKPW);
      this.gbp2_7.Controls.Add(this.otPWm);
      this.gbp2_7.Controls.Add(this.inPWm);
      this.gbp2_7.Controls.Add(this.lbOP100);
      this.gbp2_7.Controls.Add(this.lbIP100);
      this.gbp2_7.Location = new System.Drawing.Point(493, 324);
      this.gbp2_7.Name = "gbp2_7";
      this.gbp2_7.Size = new System.Drawing.Size(484, 150);
      this.gbp2_7.TabIndex = 66;
      this.gbp2_7.TabStop = false;
      this.gbp2_7.Text = "Luminaire Energy/Power Information (Additional)";
      // 
      // drPWm
      // 
      this.drPWm.BackColor = System.Drawing.Color.LightCyan;
      this.drPWm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.drPWm.Location = new System.Drawing.Point(195, 116);
      this.drPWm.Name = "drPWm";
      this.drPWm.Size = new System.Drawing.Size(160, 23);
      this.drPWm.TabIndex = 46;
      this.drPWm.TextChanged += new System.EventHandler(this.drPWm_TextChanged);
      // 
      // lbMXIP
      // 
      this.lbMXIP.Location = new System.Drawing.Point(8, 118);
      this.lbMXIP.Name = "lbMXIP";
      this.lbMXIP.Size = new System.Drawing.Size(183, 16);
      this.lbMXIP.TabIndex = 45;
      this.lbMXIP.Text = "Maximum Input Power:";
      this.lbMXIP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // otLMm
      // 
      this.otLMm.BackColor = System.Drawing.Color.LightCyan;
      this.otLMm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.otLMm.Location = new System.Drawing.Point(195, 86);
      this.otLMm.Name = "otLMm";
      this.otLMm.Size = new System.Drawing.Size(160, 23);
      this.otLMm.TabIndex = 44;
      this.otLMm.TextChanged += new System.EventHandler(this.otLMm_TextChanged);
      // 
      // lbOLM100
      // 
      this.lbOLM100.Location = new System.Drawing.Point(8, 88);
      this.lbOLM100.Name = "lbOLM100";
      this.lbOLM100.Size = new System.Drawing.Size(183, 16);
      this.lbOLM100.TabIndex = 43;
      this.lbOLM100.Text = "Output Lumen at 100% Arc:";
      this.lbOLM100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // btnCKPW
      // 
      this.btnCKPW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnCKPW.Location = new System.Drawing.Point(368, 107);
      this.btnCKPW.Name = "btnCKPW";
      this.btnCKPW.Size = new System.Drawing.Size(110, 32);
      this.btnCKPW.TabIndex = 42;
      this.btnCKPW.Text = "Check Power";
      this.btnCKPW.UseVisualStyleBackColor = true;
      this.btnCKPW.Visible = false;
      // 
      // otPWm
      // 
      this.otPWm.BackColor = System.Drawing.Color.LightCyan;
      this.otPWm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.otPWm.Location = new System.Drawing.Point(195, 56);
      this.otPWm.Name = "otPWm";
      this.otPWm.Size = new System.Drawing.Size(160, 23);
      this.otPWm.TabIndex = 38;
      this.otPWm.TextChanged += new System.EventHandler(this.otPWm_TextChanged);
      // 
      // inPWm
      // 
      this.inPWm.BackColor = System.Drawing.Color.LightCyan;
      this.inPWm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.inPWm.Location = new System.Drawing.Point(195, 26);
      this.inPWm.Name = "inPWm";
      this.inPWm.Size = new System.Drawing.Size(160, 23);
      this.inPWm.TabIndex = 37;
      this.inPWm.TextChanged += new System.EventHandler(this.inPWm_TextChanged);
      // 
      // lbOP100
      // 
      this.lbOP100.Location = new System.Drawing.Point(8, 58);
      this.lbOP100.Name = "lbOP100";
      this.lbOP100.Size = new System.Drawing.Size(183, 16);
      this.lbOP100.TabIndex = 36;
      this.lbOP100.Text = "Output Power at 100% Arc:";
      this.lbOP100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbIP100
      // 
      this.lbIP100.Location = new System.Drawing.Point(8, 28);
      this.lbIP100.Name = "lbIP100";
      this.lbIP100.Size = new System.Drawing.Size(183, 16);
      this.lbIP100.TabIndex = 35;
      this.lbIP100.Text = "Input Power at 100% Arc:";
      this.lbIP100.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbp2_5
      // 
      this.gbp2_5.Controls.Add(this.btn204);
      this.gbp2_5.Controls.Add(this.d204_2);
      this.gbp2_5.Controls.Add(this.d204_1);
      this.gbp2_5.Controls.Add(this.lbLSPW);
      this.gbp2_5.Controls.Add(this.lbCMEN3);
      this.gbp2_5.Location = new System.Drawing.Point(493, 195);
      this.gbp2_5.Name = "gbp2_5";
      this.gbp2_5.Size = new System.Drawing.Size(484, 90);
      this.gbp2_5.TabIndex = 65;
      this.gbp2_5.TabStop = false;
      this.gbp2_5.Text = "Load-side/Output Energy and Power";
      // 
      // btn204
      // 
      this.btn204.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn204.Location = new System.Drawing.Point(368, 50);
      this.btn204.Name = "btn204";
      this.btn204.Size = new System.Drawing.Size(110, 32);
      this.btn204.TabIndex = 42;
      this.btn204.Text = "Download";
      this.btn204.UseVisualStyleBackColor = true;
      this.btn204.Click += new System.EventHandler(this.btn204_Click);
      // 
      // d204_2
      // 
      this.d204_2.BackColor = System.Drawing.SystemColors.Window;
      this.d204_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d204_2.Location = new System.Drawing.Point(152, 56);
      this.d204_2.Name = "d204_2";
      this.d204_2.ReadOnly = true;
      this.d204_2.Size = new System.Drawing.Size(203, 23);
      this.d204_2.TabIndex = 38;
      // 
      // d204_1
      // 
      this.d204_1.BackColor = System.Drawing.SystemColors.Window;
      this.d204_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d204_1.Location = new System.Drawing.Point(152, 26);
      this.d204_1.Name = "d204_1";
      this.d204_1.ReadOnly = true;
      this.d204_1.Size = new System.Drawing.Size(203, 23);
      this.d204_1.TabIndex = 37;
      // 
      // lbLSPW
      // 
      this.lbLSPW.Location = new System.Drawing.Point(8, 58);
      this.lbLSPW.Name = "lbLSPW";
      this.lbLSPW.Size = new System.Drawing.Size(140, 16);
      this.lbLSPW.TabIndex = 36;
      this.lbLSPW.Text = "Load-side Power:";
      this.lbLSPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbCMEN3
      // 
      this.lbCMEN3.Location = new System.Drawing.Point(8, 28);
      this.lbCMEN3.Name = "lbCMEN3";
      this.lbCMEN3.Size = new System.Drawing.Size(140, 16);
      this.lbCMEN3.TabIndex = 35;
      this.lbCMEN3.Text = "Cumulated Energy:";
      this.lbCMEN3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbp2_4
      // 
      this.gbp2_4.Controls.Add(this.btn203);
      this.gbp2_4.Controls.Add(this.d203_2);
      this.gbp2_4.Controls.Add(this.d203_1);
      this.gbp2_4.Controls.Add(this.lbAPPPW);
      this.gbp2_4.Controls.Add(this.lbCMEN2);
      this.gbp2_4.Location = new System.Drawing.Point(493, 99);
      this.gbp2_4.Name = "gbp2_4";
      this.gbp2_4.Size = new System.Drawing.Size(484, 90);
      this.gbp2_4.TabIndex = 64;
      this.gbp2_4.TabStop = false;
      this.gbp2_4.Text = "Apparent Energy and Power (in VA)";
      // 
      // btn203
      // 
      this.btn203.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn203.Location = new System.Drawing.Point(368, 50);
      this.btn203.Name = "btn203";
      this.btn203.Size = new System.Drawing.Size(110, 32);
      this.btn203.TabIndex = 41;
      this.btn203.Text = "Download";
      this.btn203.UseVisualStyleBackColor = true;
      this.btn203.Click += new System.EventHandler(this.btn203_Click);
      // 
      // d203_2
      // 
      this.d203_2.BackColor = System.Drawing.SystemColors.Window;
      this.d203_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d203_2.Location = new System.Drawing.Point(152, 56);
      this.d203_2.Name = "d203_2";
      this.d203_2.ReadOnly = true;
      this.d203_2.Size = new System.Drawing.Size(203, 23);
      this.d203_2.TabIndex = 39;
      // 
      // d203_1
      // 
      this.d203_1.BackColor = System.Drawing.SystemColors.Window;
      this.d203_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d203_1.Location = new System.Drawing.Point(152, 26);
      this.d203_1.Name = "d203_1";
      this.d203_1.ReadOnly = true;
      this.d203_1.Size = new System.Drawing.Size(203, 23);
      this.d203_1.TabIndex = 38;
      // 
      // lbAPPPW
      // 
      this.lbAPPPW.Location = new System.Drawing.Point(8, 58);
      this.lbAPPPW.Name = "lbAPPPW";
      this.lbAPPPW.Size = new System.Drawing.Size(140, 16);
      this.lbAPPPW.TabIndex = 36;
      this.lbAPPPW.Text = "Apparent Power:";
      this.lbAPPPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbCMEN2
      // 
      this.lbCMEN2.Location = new System.Drawing.Point(8, 28);
      this.lbCMEN2.Name = "lbCMEN2";
      this.lbCMEN2.Size = new System.Drawing.Size(140, 16);
      this.lbCMEN2.TabIndex = 35;
      this.lbCMEN2.Text = "Cumulated Energy:";
      this.lbCMEN2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gbp2_3
      // 
      this.gbp2_3.Controls.Add(this.btn202);
      this.gbp2_3.Controls.Add(this.d202_2);
      this.gbp2_3.Controls.Add(this.d202_1);
      this.gbp2_3.Controls.Add(this.lbACPW);
      this.gbp2_3.Controls.Add(this.lbCMEN1);
      this.gbp2_3.Location = new System.Drawing.Point(493, 3);
      this.gbp2_3.Name = "gbp2_3";
      this.gbp2_3.Size = new System.Drawing.Size(484, 90);
      this.gbp2_3.TabIndex = 63;
      this.gbp2_3.TabStop = false;
      this.gbp2_3.Text = "Active Energy and Power (in Watts)";
      // 
      // btn202
      // 
      this.btn202.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btn202.Location = new System.Drawing.Point(368, 50);
      this.btn202.Name = "btn202";
      this.btn202.Size = new System.Drawing.Size(110, 32);
      this.btn202.TabIndex = 37;
      this.btn202.Text = "Download";
      this.btn202.UseVisualStyleBackColor = true;
      this.btn202.Click += new System.EventHandler(this.btn202_Click);
      // 
      // d202_2
      // 
      this.d202_2.BackColor = System.Drawing.SystemColors.Window;
      this.d202_2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d202_2.Location = new System.Drawing.Point(152, 56);
      this.d202_2.Name = "d202_2";
      this.d202_2.ReadOnly = true;
      this.d202_2.Size = new System.Drawing.Size(203, 23);
      this.d202_2.TabIndex = 36;
      // 
      // d202_1
      // 
      this.d202_1.BackColor = System.Drawing.SystemColors.Window;
      this.d202_1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.d202_1.Location = new System.Drawing.Point(152, 26);
      this.d202_1.Name = "d202_1";
      this.d202_1.ReadOnly = true;
      this.d202_1.Size = new System.Drawing.Size(203, 23);
      this.d202_1.TabIndex = 35;
      // 
      // lbACPW
      // 
      this.lbACPW.Location = new System.Drawing.Point(8, 58);
      this.lbACPW.Name = "lbACPW";
      this.lbACPW.Size = new System.Drawing.Size(140, 16);
      this.lbACPW.TabIndex = 34;
      this.lbACPW.Text = "Active Power:";
      this.lbACPW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbCMEN1
      // 
      this.lbCMEN1.Location = new System.Drawing.Point(8, 28);
      this.lbCMEN1.Name = "lbCMEN1";
      this.lbCMEN1.Size = new System.Drawing.Size(140, 16);
      this.lbCMEN1.TabIndex = 33;
      this.lbCMEN1.Text = "Cumulated Energy:";
      this.lbCMEN1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btnDWN);
      this.panel2.Controls.Add(this.btnUPL);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 614);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1048, 42);
      this.panel2.TabIndex = 67;
      // 
      // btnDWN
      // 
      this.btnDWN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnDWN.Location = new System.Drawing.Point(10, 6);
      this.btnDWN.Name = "btnDWN";
      this.btnDWN.Size = new System.Drawing.Size(110, 32);
      this.btnDWN.TabIndex = 10;
      this.btnDWN.Text = "Download";
      this.btnDWN.UseVisualStyleBackColor = true;
      this.btnDWN.Click += new System.EventHandler(this.button6_Click_1);
      // 
      // btnUPL
      // 
      this.btnUPL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btnUPL.Location = new System.Drawing.Point(126, 6);
      this.btnUPL.Name = "btnUPL";
      this.btnUPL.Size = new System.Drawing.Size(110, 32);
      this.btnUPL.TabIndex = 11;
      this.btnUPL.Text = "Upload";
      this.btnUPL.UseVisualStyleBackColor = true;
      this.btnUPL.Click += new System.EventHandler(this.button7_Click_1);
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
      this.panel1.AutoScrollMargin = new System.Drawing.Size(6, 6);
      this.panel1.Controls.Add(this.gbp2_1);
      this.panel1.Controls.Add(this.gbp2_6);
      this.panel1.Controls.Add(this.gbp2_7);
      this.panel1.Controls.Add(this.gbp2_2);
      this.panel1.Controls.Add(this.gbp2_5);
      this.panel1.Controls.Add(this.gbp2_3);
      this.panel1.Controls.Add(this.gbp2_4);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1048, 614);
      this.panel1.TabIndex = 68;
      // 
      // DALI102DALIData
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.SystemColors.Window;
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
      this.Name = "DALI102DALIData";
      this.Size = new System.Drawing.Size(1048, 656);
      this.gbp2_1.ResumeLayout(false);
      this.gbp2_1.PerformLayout();
      this.gbp2_6.ResumeLayout(false);
      this.gbp2_6.PerformLayout();
      this.gbp2_2.ResumeLayout(false);
      this.gbp2_2.PerformLayout();
      this.gbp2_7.ResumeLayout(false);
      this.gbp2_7.PerformLayout();
      this.gbp2_5.ResumeLayout(false);
      this.gbp2_5.PerformLayout();
      this.gbp2_4.ResumeLayout(false);
      this.gbp2_4.PerformLayout();
      this.gbp2_3.ResumeLayout(false);
      this.gbp2_3.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Created first in InitializeComponent, later handed to GroupBoxReorder, and disposed in
    /// Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox gbp2_1;
    private System.Windows.Forms.Label lbSTCNT;
    private System.Windows.Forms.Label lbTM1;
    /// <summary>
    /// Also passed to GroupBoxReorder as an argument in the constructor.
    /// </summary>
    private System.Windows.Forms.TextBox d205_2;
    private System.Windows.Forms.TextBox d205_1;
    private System.Windows.Forms.Button btn205_1;
    private System.Windows.Forms.Label lbCNT1;
    private System.Windows.Forms.TextBox d205_7;
    private System.Windows.Forms.Label lbCNT2;
    private System.Windows.Forms.TextBox d205_8;
    private System.Windows.Forms.TextBox d205_13;
    private System.Windows.Forms.Label lbOTCR;
    private System.Windows.Forms.TextBox d205_12;
    private System.Windows.Forms.Label lbTemp1;
    private System.Windows.Forms.Label lbCNT5;
    private System.Windows.Forms.TextBox d205_11;
    /// <summary>
    /// ck205_1 to ck205_6 are read-only and are ticked from the odd flag bytes of bank 205.
    /// </summary>
    private AGCheckBox ck205_6;
    private System.Windows.Forms.Label lbCNT4;
    private System.Windows.Forms.TextBox d205_10;
    private AGCheckBox ck205_5;
    private System.Windows.Forms.Label lbCNT3;
    private System.Windows.Forms.TextBox d205_9;
    private AGCheckBox ck205_4;
    private AGCheckBox ck205_2;
    private AGCheckBox ck205_3;
    private AGCheckBox ck205_1;
    private System.Windows.Forms.TextBox d205_6;
    private System.Windows.Forms.TextBox d205_5;
    private System.Windows.Forms.TextBox d205_4;
    private System.Windows.Forms.TextBox d205_3;
    private System.Windows.Forms.Label lbFCNT1;
    private System.Windows.Forms.Label lbINVHZ;
    private System.Windows.Forms.Button btn207_1;
    private System.Windows.Forms.GroupBox gbp2_6;
    private System.Windows.Forms.TextBox d207_1;
    private System.Windows.Forms.TextBox d207_2;
    private System.Windows.Forms.Label lbRFTM;
    private System.Windows.Forms.TextBox d207_3;
    private System.Windows.Forms.Label lbULT;
    private System.Windows.Forms.GroupBox gbp2_2;
    private System.Windows.Forms.TextBox d206_8;
    private System.Windows.Forms.Label lbCNT6;
    private System.Windows.Forms.TextBox d206_10;
    private System.Windows.Forms.Label lbCNT7;
    private System.Windows.Forms.TextBox d206_11;
    private System.Windows.Forms.Label lbCNT9;
    private System.Windows.Forms.TextBox d206_13;
    /// <summary>
    /// ck206_1 to ck206_5 are read-only and are ticked from the even flag bytes 22–30 of bank 206.
    /// </summary>
    private AGCheckBox ck206_5;
    private System.Windows.Forms.Label lbCNT8;
    private System.Windows.Forms.TextBox d206_12;
    private AGCheckBox ck206_4;
    private AGCheckBox ck206_2;
    private AGCheckBox ck206_3;
    private AGCheckBox ck206_1;
    private System.Windows.Forms.TextBox d206_9;
    private System.Windows.Forms.Label lbFCNT2;
    private System.Windows.Forms.TextBox d206_7;
    private System.Windows.Forms.TextBox d206_6;
    private System.Windows.Forms.Label lbLOVI;
    private System.Windows.Forms.TextBox d206_2;
    private System.Windows.Forms.TextBox d206_1;
    private System.Windows.Forms.Button btn206_1;
    /// <summary>
    /// This box is both shown by updateDALIText and parsed by textBox14_TextChanged, which reads it
    /// by name.
    /// </summary>
    private System.Windows.Forms.TextBox d206_5;
    private System.Windows.Forms.Label lbTMSC;
    private System.Windows.Forms.TextBox d206_3;
    private System.Windows.Forms.Label lbTM2;
    private System.Windows.Forms.Label lbUFSR;
    private System.Windows.Forms.Button btn205_2;
    private System.Windows.Forms.Button btn206_3;
    private System.Windows.Forms.Button btn206_2;
    private System.Windows.Forms.Label lbLBCNT2;
    private System.Windows.Forms.Label lbLTCNT;
    private System.Windows.Forms.Button btn207_2;
    private System.Windows.Forms.GroupBox gbp2_7;
    private System.Windows.Forms.TextBox drPWm;
    private System.Windows.Forms.Label lbMXIP;
    private System.Windows.Forms.TextBox otLMm;
    private System.Windows.Forms.Label lbOLM100;
    /// <summary>
    /// Hidden, and no handler is attached.
    /// </summary>
    private System.Windows.Forms.Button btnCKPW;
    private System.Windows.Forms.TextBox otPWm;
    private System.Windows.Forms.TextBox inPWm;
    private System.Windows.Forms.Label lbOP100;
    private System.Windows.Forms.Label lbIP100;
    private System.Windows.Forms.GroupBox gbp2_5;
    private System.Windows.Forms.Button btn204;
    private System.Windows.Forms.TextBox d204_2;
    private System.Windows.Forms.TextBox d204_1;
    private System.Windows.Forms.Label lbLSPW;
    private System.Windows.Forms.Label lbCMEN3;
    private System.Windows.Forms.GroupBox gbp2_4;
    private System.Windows.Forms.Button btn203;
    private System.Windows.Forms.TextBox d203_2;
    private System.Windows.Forms.TextBox d203_1;
    private System.Windows.Forms.Label lbAPPPW;
    private System.Windows.Forms.Label lbCMEN2;
    private System.Windows.Forms.GroupBox gbp2_3;
    private System.Windows.Forms.Button btn202;
    private System.Windows.Forms.TextBox d202_2;
    private System.Windows.Forms.TextBox d202_1;
    private System.Windows.Forms.Label lbACPW;
    private System.Windows.Forms.Label lbCMEN1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button btnDWN;
    private System.Windows.Forms.Button btnUPL;
    /// <summary>
    /// The scrolling host of all seven group boxes, also passed to GroupBoxReorder.
    /// </summary>
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbTemp2;
  }
}
