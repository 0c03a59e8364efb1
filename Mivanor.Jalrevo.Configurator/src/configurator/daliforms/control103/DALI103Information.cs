/*
 * Shows what memory bank 0 of a DALI input device holds as item/value rows, and re-reads that bank
 * on demand. setAccessDevice stores the gateway and device, then fills the list. The Read button
 * passes loadData and updateInformation to DaemonBackAccessManager's wait form. Every row label
 * comes from suplTexts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.objs;

namespace mivanor.jalrevo.configurator.daliforms.control103
{
    /// <summary>
    /// The input device's identification and versions, as memory bank 0 holds them (GTIN,
    /// firmware, identification number, hardware and standard versions, units).
    /// </summary>
    public class DALI103Information : UserControl, LanguagChangable
    {
        private MivanorGateway gateway;
        private DALI103Inputs actDevice;

        /// <summary>
        /// Maps row keys to display text; changeLanguageTextAtPost translates the values in place,
        /// and addLine throws KeyNotFoundException for any key missing here.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string> {
            { "msgK01", "Address" },
            { "msgK02", "Version" },
            { "msgK03", "GTIN" },
            { "msgK04", "Firmware version" },
            { "msgK05", "Identification number" },
            { "msgK06", "Hardware version" },
            { "msgK07", "IEC 62386-101 version" },
            { "msgK08", "IEC 62386-102 version" },
            { "msgK09", "IEC 62386-103 version" },
            { "msgK10", "Control device units" },
            { "msgK11", "Control gear units" },
            { "msgK12", "Unit index" },
            { "msgK13", "Last memory bank" },
            { "msgK14", "DALI-105 firmware" },
            { "msgK15", "Not read yet; use Read." },
        };

        public DALI103Information()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        public void setAccessDevice(MivanorGateway daligateway, DALI103Inputs acdev)
        {
            gateway = daligateway;
            actDevice = acdev;
            updateInformation();
        }

        /// <summary>
        /// A version byte holds the major number in bits 7-2 and the minor in bits 1-0; 0xFF means
        /// the part is not implemented.
        /// </summary>
        private static string versionText(int v)
        {
            // Example: 0x08 gives 8>>2 = 2 and 8&3 = 0, so "2.0"; 0x09 gives "2.1".
            return v == 0xFF ? "-" : (v >> 2) + "." + (v & 3);
        }

        public void updateInformation()
        {
            infoList.Items.Clear();
            if (actDevice == null) return;
            // ChannelID 0 maps to 'A', so channel 1 with short address 5 shows "B.5".
            addLine("msgK01", ((char)('A' + actDevice.ChannelID)) + "." + actDevice.ShortAddress.Address);
            addLine("msgK02", actDevice.Version);
            addLine("msgK14", actDevice.FM105Version > 0 ? actDevice.FM105Version.ToString() : "-");
            // With no bank read yet, m is empty and the length check below handles it.
            List<byte> m = actDevice.Banks.Count > 0 ? actDevice.Banks[0].Memory : new List<byte>();
            // Bank bytes up to index 0x1A are read below, so at least 0x1B (27) bytes are needed;
            // with fewer, only a "not read" GTIN row is added.
            if (m.Count < 0x1B)
            {
                addLine("msgK03", suplTexts["msgK15"]);
                return;
            }
            addLine("msgK03", actDevice.Banks[0].getASGTIN().ToString());
            addLine("msgK04", m[0x09] + "." + m[0x0A]);
            ulong id = 0;
            // Bytes 0x0B..0x12 are read big-endian into the ulong; the eight bytes fill it
            // exactly, so nothing overflows. Example: six zero bytes then 0x01, 0x02 give 258.
            for (int i = 0x0B; i <= 0x12; i++) id = (id << 8) | m[i];
            addLine("msgK05", id.ToString());
            addLine("msgK06", m[0x13] + "." + m[0x14]);
            addLine("msgK07", versionText(m[0x15]));
            addLine("msgK08", versionText(m[0x16]));
            addLine("msgK09", versionText(m[0x17]));
            addLine("msgK10", m[0x18].ToString());
            addLine("msgK11", m[0x19].ToString());
            addLine("msgK12", m[0x1A].ToString());
            addLine("msgK13", m[0x02].ToString());
        }

        private void addLine(string key, string value)
        {
            infoList.Items.Add(suplTexts[key]).SubItems.Add(value);
        }

        private void btnDWN_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadData, updateInformation, actDevice, null, null);
        }

        public void loadData(ProcessingMessage pm)
        {
            // Without both a gateway and a device there is nothing to read, so the list is left as
            // it is.
            if (gateway == null || actDevice == null) return;
            gateway.DALIQuicks.CancelReading = false;
            // Reads bank 0 only; pm.Cancel.Value is passed by ref, so a cancel set during the call
            // can reach the loader.
            gateway.DALIQuicks.loadDALI103Banks(gateway.Channels[actDevice.ChannelID], actDevice, 0, ref pm.Cancel.Value);
            // Invoke runs the change notification on the control's UI thread.
            this.Invoke((Action)(() => NotifierManager.notifyAttributeChanges(this, actDevice,
                NotifierManager.EVENT_P1_DALI_INPUT_CHANGED, NotifierManager.EVENT_P2_DALI_INPUT_BANK_CHANGED, 0)));
        }

        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "DALI103INFORMATION");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "DALI103INFORMATION");
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.infoList = new ListView();
            this.chItem = new ColumnHeader();
            this.chValue = new ColumnHeader();
            this.panel2 = new Panel();
            this.btnDWN = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // infoList
            // 
            this.infoList.Columns.AddRange(new ColumnHeader[] { this.chItem, this.chValue });
            this.infoList.Dock = DockStyle.Fill;
            this.infoList.FullRowSelect = true;
            this.infoList.GridLines = true;
            this.infoList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.infoList.Name = "infoList";
            this.infoList.View = View.Details;
            this.chItem.Text = "Item";
            this.chItem.Width = 260;
            this.chValue.Text = "Value";
            this.chValue.Width = 300;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnDWN);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(726, 42);
            // 
            // btnDWN
            // 
            this.btnDWN.Location = new System.Drawing.Point(10, 8);
            this.btnDWN.Name = "btnDWN";
            this.btnDWN.Size = new System.Drawing.Size(120, 28);
            this.btnDWN.Text = "Read";
            this.btnDWN.UseVisualStyleBackColor = true;
            this.btnDWN.Click += new EventHandler(this.btnDWN_Click);
            // 
            // DALI103Information
            // 
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.infoList);
            this.Controls.Add(this.panel2);
            this.Name = "DALI103Information";
            this.Size = new System.Drawing.Size(726, 494);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private ListView infoList;
        private ColumnHeader chItem, chValue;
        private Panel panel2;
        private Button btnDWN;
    }
}
