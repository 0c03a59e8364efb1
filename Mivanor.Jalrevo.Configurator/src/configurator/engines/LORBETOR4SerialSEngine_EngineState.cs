/*
 * A Windows Forms control that shows storage, thread and clock details held in a gateway's cache,
 * and refills that cache from the device when Download is clicked. setAccessDevice must be called
 * before anything else, because updateViews and loadStorageData both read the gateway. The
 * Download button hands loadStorageData to DaemonBackAccessManager.startProcessWaitForm with
 * updateViews as the follow-up. loadStorageData fills Cache.DeviceInformation and rebuilds
 * Cache.Threads. It reads each thread's code range into Cache.Flash, then appends that slice to
 * the thread's codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.AccessControl;
using System.Windows.Forms;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;

namespace mivanor.jalrevo.configurator.engines
{
    public partial class LORBETOR4SerialSEngine_EngineState : UserControl, LanguagChangable
    {
        /// <summary>
        /// The gateway is null until setAccessDevice runs. Its Cache is filled by loadStorageData
        /// and read by updateViews.
        /// </summary>
        private MivanorGateway gateway;

        private GroupBoxReorder gboxReoder;

        private GroupBox[] groupBoxs;
        public LORBETOR4SerialSEngine_EngineState()
        {
            InitializeComponent();
            // Runs after InitializeComponent, once the child controls exist.
            changeLanguageTextAtPost();
            this.groupBoxs = new GroupBox[] { this.gbp2_1, this.gbp2_2 };
            this.gboxReoder = new GroupBoxReorder(this.groupBoxs, this.panel1, components, this.textBox1, 2);
            this.gboxReoder.changeGroupBox(this.groupBoxs);
        }
        public void setAccessDevice(MivanorGateway daligateway)
        {
            this.gateway = daligateway;
            updateViews();
        }

        private void updateViews() {
            // When StorageInfo is null, all six boxes are cleared. Otherwise they show the cached
            // counts, and textBox4 is set to empty in both branches.
            if (gateway.Cache.DeviceInformation.StorageInfo != null) {
                textBox1.Text = this.gateway.Cache.DeviceInformation.StorageInfo.NVMVariableCount.ToString();
                textBox2.Text = this.gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount.ToString();
                textBox3.Text = this.gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize.ToString();
                textBox4.Text = "";
                textBox5.Text = this.gateway.Cache.DeviceInformation.ThreadInfo.MaxThread.ToString();
                textBox6.Text = this.gateway.Cache.DeviceInformation.ThreadInfo.LocalAttributeSize.ToString();
            } else{
                textBox1.Text = "";
                textBox2.Text = "";
                textBox3.Text = "";
                textBox4.Text = "";
                textBox5.Text = "";
                textBox6.Text = "";
            }
            // The clock is checked apart from StorageInfo, so textbox14 can show a clock while the
            // storage boxes are empty.
            if (gateway.Cache.DeviceInformation.Clock != null) {
                this.textbox14.Text = this.gateway.Cache.DeviceInformation.Clock.getClockString();
            }
            else {
                this.textbox14.Text = "";
            }
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // updateViews is the follow-up, so the boxes show whatever loadStorageData managed to
            // cache, including a partial load.
            DaemonBackAccessManager.startProcessWaitForm(
                new ProcessingMessage.ProcessHandler(loadStorageData),
                new DaemonBackAccessManager.SimpleHandler(updateViews),
                null, null, null);
        }

        private void loadStorageData(ProcessingMessage pm) {
            mivanor.jalrevo.dali.config.StorageInfo storageInfo = this.gateway.SmartEngineV4.getStoragetInformation();
            // A null result ends the load early and leaves the earlier cache entries in place. The
            // engine-information check below works the same way.
            if (storageInfo == null)
                return;
            this.gateway.Cache.DeviceInformation.StorageInfo = storageInfo;

            mivanor.jalrevo.dali.config.ThreadControlInformation smartEngineInformation = this.gateway.SmartEngineV4.getSmartEngineInformation();
            if (smartEngineInformation == null)
                return;
            this.gateway.Cache.DeviceInformation.ThreadInfo = smartEngineInformation;
            this.gateway.Cache.DeviceInformation.Clock = this.gateway.SmartEngineV4.getDeviceClock();
            // Clearing first makes Threads[i] in the loop the entry just added for index i.
            this.gateway.Cache.Threads.Clear();
            for (int i = 0; i < smartEngineInformation.MaxThread; i++)
            {
                this.gateway.Cache.Threads.Add(this.gateway.SmartEngineV4.getThreadConfigs(i));
                // Reads each thread's code range from the device into Cache.Flash, at the same
                // offset as its device address.
                this.gateway.SmartEngineV4.readFlashStorage(
                    this.gateway.Cache.Threads[i].CodeStartAddress,
                    this.gateway.Cache.Threads[i].CodeSize,
                    this.gateway.Cache.Flash,
                    this.gateway.Cache.Threads[i].CodeStartAddress);
            }
            // This second pass copies each thread's slice of Cache.Flash and appends it to that
            // thread's codes list, after anything the list already holds.
            for (int i = 0; i < this.gateway.Cache.Threads.Count; i++)
            {
                int address = this.gateway.Cache.Threads[i].CodeStartAddress;
                int length = this.gateway.Cache.Threads[i].CodeSize;
                // Clamps the slice to Cache.Flash so CopyTo stays in range. With Flash.Count 100,
                // CodeStartAddress 90 and CodeSize 20, the sum 110 exceeds 100, so length
                // becomes 100 - 90 = 10.
                if (address >= this.gateway.Cache.Flash.Count)
                {
                    address = this.gateway.Cache.Flash.Count - 1;
                }

                if (address + length > this.gateway.Cache.Flash.Count)
                {
                    length = this.gateway.Cache.Flash.Count - address;
                }

                byte[] buff = new byte[length];

                this.gateway.Cache.Flash.CopyTo(address, buff, 0, buff.Length);
                this.gateway.Cache.Threads[i].codes.AddRange(buff);
            }
        }

        /// <summary>
        /// Hands this control and the name "SMENGINEState" to
        /// ToolDisplayLanguage.roundDisplayTextByName. The constructor also calls it once.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            mivanor.jalrevo.configurator.util.ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINEState");
        }
    }
}
