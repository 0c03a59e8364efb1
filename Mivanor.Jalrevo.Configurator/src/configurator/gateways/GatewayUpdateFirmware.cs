/*
 * A dialog that shows the gateway's current firmware version next to the version of a firmware
 * image bundled as a resource, and on Start writes that image to the gateway on a worker thread.
 * The constructor decodes one of two resources, chosen by the gateway's access layer, and
 * button1_Click starts the worker that matches it. Both workers enable update mode and stop the
 * engine threads. They then send the body blocks: the USB path writes them as 64-byte flash pages,
 * and the IP path sends them as one padded buffer. Last, they send the device key plus the last
 * block's payload and reboot. The workers and the append helpers share codeaddr and codebuf.
 * fmupdatecancel is raised from the UI thread and polled between steps, and the visibility of
 * btnStart tells the handlers whether a run is active.
 */
using mivanor.jalrevo;
using mivanor.jalrevo.configurator;
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.dali.util;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.gateways {
    /// <summary>
    /// Implements LanguagChangable through changeLanguageTextAtPost, which the constructor also
    /// calls once.
    /// </summary>
    public class GatewayUpdateFirmware : Form, LanguagChangable {
        /// <summary>
        /// Every log line, button caption and status message below is read from this set by key, so
        /// a lookup with a key missing here throws KeyNotFoundException.
        /// </summary>
        private Dictionary<string, string> suplTexts = new Dictionary<string, string>
        {
                        {"msgK11","\r\nWarning! \n\n---------------\r\nFirmware upgrade will erase all your smart engine's configuration!\r\nYou will need to upload all its parameters after upgrade!\r\n---------------\r\n" },
                        {"msgK12","Gateway's firmware version: " },
                        {"msgK13","Unknown" },
                        {"msgK14","Cancel" },
                        {"msgK15","Start..." },
                        {"msgK16","\r\nUnable to connect to the gateway or start firmware update proccess."},
                        {"msgK17","\r\nStep - Erase all flash pages."},
                        {"msgK18","\r\nStep - Upload new firmware image."},
                        {"msgK19","\r\nStep - Upload finished. "},
                        {"msgK20","\r\nStep - Gateway reboot and update.\r\n--------\r\nIt may take few minutes to completed. Please wait till its indicator to turn on.\r\n\r\n" },
                        {"msgK21","Close"},
                        {"msgK22","Tool's firmware version:    " },
                        {"msgK23","Failed!" } };


        /// <summary>
        /// Set in the constructor; both workers read its AccessLayer, SmartEngineV4 and Cache from
        /// the worker thread.
        /// </summary>
        public MivanorGateway gateway; 

        /// <summary>
        /// Decoded once in the constructor. The loops start BlockByteData at index 1, treat indexes
        /// 1 to Count-2 as body, and send the last index as the tail.
        /// </summary>
        private Firmware105FileDecoder file105;
        /// <summary>
        /// Header text built in the constructor; each Start resets the log to it.
        /// </summary>
        private String preMsg = "";
        /// <summary>
        /// Written from the UI thread and polled by the worker between steps; the worker's finally
        /// block sets it true again after each run.
        /// </summary>
        private bool fmupdatecancel;

        /// <summary>
        /// Next flash page address for writeFlashPage, advanced by 64 per page; only the USB path
        /// uses it.
        /// </summary>
        private int codeaddr = 0;
        /// <summary>
        /// Bytes not yet sent. In the USB path it holds fewer than 64 bytes between blocks; in the
        /// IP path it grows to the whole body.
        /// </summary>
        private List<byte> codebuf = new List<byte>();

        /// <summary>
        /// InitializeComponent runs first so the controls exist when changeLanguageTextAtPost sets
        /// their texts, and that call comes before the log is built so the messages taken from
        /// suplTexts below use its result.
        /// </summary>
        public GatewayUpdateFirmware(MivanorGateway g) {
            InitializeComponent();
            changeLanguageTextAtPost();

            gateway = g;
            StringBuilder sbr = new StringBuilder();
            sbr.AppendLine(suplTexts["msgK11"]);

            file105 = new Firmware105FileDecoder();
            // The firmware resource is chosen by access layer: the IP image for the simple-IP
            // access layer, and the USB image for anything else.
            if (gateway.AccessLayer is implement.smpip.LORBETOR4SimpleIPAccessImp)
            {
                file105.decodeFirmwareFile(new StringReader(Properties.Resources.IPV4Firmware));
            }
            else
            {
                file105.decodeFirmwareFile(new StringReader(Properties.Resources.USBFirmware));
            }

            if (gateway != null)
            {
                // The top byte of VersionCode is shown as the major number and the next byte as
                // the minor, so 0x0203xxxx displays as "2.3".
                sbr.AppendLine(suplTexts["msgK12"] + ((gateway.Cache.DeviceInformation.VersionCode >> 24) & 0xFF).ToString() + "." + ((gateway.Cache.DeviceInformation.VersionCode >> 16) & 0xFF).ToString() + " - " + gateway.Cache.DeviceInformation.VersionDate.ToString());
            }
            else
            {
                sbr.AppendLine(suplTexts["msgK12"] + suplTexts["msgK13"]);
            }
            // Uses the same major.minor format as the gateway line, so both versions can be
            // compared on screen.
            sbr.AppendLine(suplTexts["msgK22"] + ((file105.VersionCode >> 24) & 0xFF).ToString() + "." + ((file105.VersionCode >> 16) & 0xFF).ToString() + " - " + file105.VersionDate.ToString());
            sbr.AppendLine();
            preMsg = sbr.ToString();
            textBox1.Text = preMsg;
        }



        private void button2_Click(object sender, EventArgs e) {
            // While idle, btnStart is visible and this button closes the dialog. While an update
            // runs, it only raises the cancel flag.
            if (btnStart.Visible) {
                Close();
                return;
            }
            // The worker sees this only at its next check, and its finally block restores the
            // buttons.
            fmupdatecancel = true;
        }

        /// <summary>
        /// While a run is active, closing is refused and turned into a cancel request; once the
        /// worker's finally block shows btnStart again, the dialog can close.
        /// </summary>
        private void FullAutoAddressForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (!btnStart.Visible) {
                fmupdatecancel = true;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The UI switches to the running state before the thread starts, so a hidden btnStart
        /// already marks the run for the close handlers.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            progressBar1.Visible = true;
            btnStart.Visible = false;
            btnClose.Text = suplTexts["msgK14"];
            fmupdatecancel = false;
            // Resetting the log to preMsg means a second run does not keep the previous run's step
            // messages.
            textBox1.Text = preMsg;


            textBox1.AppendText(suplTexts["msgK15"]);
            // Same access-layer test as in the constructor, so the worker always matches the
            // decoded image.
            if (gateway.AccessLayer is implement.smpip.LORBETOR4SimpleIPAccessImp)
            {
                Thread thread = new Thread(new ThreadStart(firmwareUpdateProcessIPV4));
                thread.Start();
            }
            else
            {
                Thread thread = new Thread(new ThreadStart(firmwareUpdateProcess));
                thread.Start();
            }
        }

        /// <summary>
        /// Runs on a worker thread, so every control update goes through Invoke. Cancel is only
        /// checked between steps, so a page write or erase already in progress always completes.
        /// </summary>
        private void firmwareUpdateProcess() {
            try {
                // A false result stops the run before any thread is stopped or any flash is
                // erased.
                if (!gateway.SmartEngineV4.enableFirmwareUpdate(gateway.Cache.DeviceInformation.getV4AccessKey())) {
                    this.Invoke((MethodInvoker)delegate () {
                        textBox1.AppendText(suplTexts["msgK16"]);
                    });
                    return;
                }

                // A return here still passes through finally, which restores the idle buttons.
                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Value = 1;
                    textBox1.AppendText(suplTexts["msgK17"]);
                });

                // True makes the helper erase the whole flash size the gateway reports.
                if (!stopAllThreadsAndErase(true)) {
                    this.Invoke((MethodInvoker)delegate () {
                        textBox1.AppendText(suplTexts["msgK23"]);
                    });
                    return;
                }

                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Value = 5;
                    textBox1.AppendText(suplTexts["msgK18"]);
                });

                // Page writes start at address 0 on each run, because codeaddr persists in the
                // field.
                codeaddr = 0;
                codebuf.Clear();
                byte[] cds = new byte[64];


                //sub blocks
                for (int kk = 1; kk < file105.BlockByteData.Count - 1; kk++) {
                    if (fmupdatecancel) return;
                    appendAndWrite(file105.BlockByteData[kk]);
                    // Invoke blocks until the UI runs the delegate, so the captured kk still holds
                    // this iteration's value. With 10 blocks, kk=4 gives 5+380/9 = 47 and kk=8
                    // gives 89; the bar then jumps to 97 after the final page.
                    this.Invoke((MethodInvoker)delegate () {
                        progressBar1.Value = 5 + kk * 95 / (file105.BlockByteData.Count - 1);
                    });
                }

                if (fmupdatecancel) return;
                // Pads the final partial page with zeros to 64 bytes, so 20 leftover bytes get 44
                // zeros. This must run before the tail step, because the tail does not touch
                // codebuf.
                if (codebuf.Count > 0) {
                    while (codebuf.Count < 64) codebuf.Add(0);
                    gateway.SmartEngineV4.writeFlashPage(codeaddr, codebuf.ToArray(), 0, 64);
                    codeaddr += 64;
                    codebuf.Clear();
                }

                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Value = 97;
                    textBox1.AppendText(suplTexts["msgK19"]);
                });

                //Tail blocks
                List<byte> lbytes = new List<byte>();
                // The tail is the device key bytes followed by the last block's payload, cut by
                // the same header and trailer rule as appendAndWrite.
                lbytes.AddRange(file105.bk0DeviceKeyByte);
                cds = file105.BlockByteData[file105.BlockByteData.Count - 1];
                UInt32 datasize = ((UInt32)cds[0 + 0] * 256) + cds[0 + 1];
                for (int kk = 15; kk < (datasize - 2); kk++) {
                    lbytes.Add(cds[kk]);
                }


                gateway.SmartEngineV4.completeFirmwareUpdate(lbytes, 0, lbytes.Count);
                gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());

                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Value = 100;
                    textBox1.AppendText(suplTexts["msgK20"]);
                });
            }
            catch (Exception ignore) {
                this.Invoke((MethodInvoker)delegate () {
                    textBox1.AppendText(suplTexts["msgK23"]);
                });
            }
            finally {
                // Runs after success, failure and each early return, including cancel, so the
                // dialog returns to idle; setting the flag true makes a late close request
                // harmless.
                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Visible = false;
                    btnStart.Visible = true;
                    btnClose.Text = suplTexts["msgK21"];
                    fmupdatecancel = true;
                });
            }
        }

        /// <summary>
        /// Same steps as firmwareUpdateProcess, but it prepares the external flash first, uses the
        /// IP access key to enable update mode, skips the erase and sends the body in one transfer.
        /// </summary>
        private void firmwareUpdateProcessIPV4()
        {
            try
            {
                // If the external flash does not initialise, it is reformatted and tried once
                // more. A second failure ends the update before firmware update mode is enabled.
                if (!gateway.SmartEngineV4.Flash.initExtFlash(false))
                {
                    gateway.SmartEngineV4.Flash.reformatFlash(null);
                    if (!gateway.SmartEngineV4.Flash.initExtFlash(false))
                    {
                        this.Invoke((MethodInvoker)delegate ()
                        {
                            textBox1.AppendText(suplTexts["msgK23"]);
                        });
                        return;
                    }
                }

                if (!gateway.SmartEngineV4.enableFirmwareUpdate(gateway.Cache.DeviceInformation.getIPV4AccessKey()))
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        textBox1.AppendText(suplTexts["msgK16"]);
                    });
                    return;
                }

                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate ()
                {
                    progressBar1.Value = 1;
                    textBox1.AppendText(suplTexts["msgK17"]);
                });

                // False skips the erase; the threads are still stopped and the storage information
                // is still refreshed.
                if (!stopAllThreadsAndErase(false))
                {
                    this.Invoke((MethodInvoker)delegate ()
                    {
                        textBox1.AppendText(suplTexts["msgK23"]);
                    });
                    return;
                }

                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate ()
                {
                    progressBar1.Value = 5;
                    textBox1.AppendText(suplTexts["msgK18"]);
                });

                // codeaddr plays no part in this path, so only the buffer is reset.
                codebuf.Clear();

                // The IP path sends no pages per block. It collects the whole image and sends it
                // in a single call below.
                for (int kk = 1; kk < file105.BlockByteData.Count - 1; kk++)
                {
                    if (fmupdatecancel) return;
                    appendOnly(file105.BlockByteData[kk]);
                }

                if (fmupdatecancel) return;
                // Rounds the body up to a multiple of 64, so a 1000-byte body becomes 1024 with 24
                // zeros; an empty buffer is sent as it is.
                if (codebuf.Count > 0)
                {
                    while (codebuf.Count % 64 > 0) codebuf.Add(0);
                }

                // The count passed is the padded length, not the raw payload length.
                gateway.SmartEngineV4.Flash.writeFirmwareUpdateContent(codebuf.Count, codebuf.ToArray(), null);
                
                var ms = new MemoryStream();
                gateway.SmartEngineV4.Flash.readFlashByPageID(64, 2048, ms, null);


                if (fmupdatecancel) return;
                this.Invoke((MethodInvoker)delegate ()
                {
                    progressBar1.Value = 97;
                    textBox1.AppendText(suplTexts["msgK19"]);
                });

                //Tail blocks
                List<byte> lbytes = new List<byte>();
                // Built the same way as the USB tail: device key bytes, then the last block's
                // payload.
                lbytes.AddRange(file105.bk0DeviceKeyByte);
                byte[] cds = file105.BlockByteData[file105.BlockByteData.Count - 1];
                UInt32 datasize = ((UInt32)cds[0 + 0] * 256) + cds[0 + 1];
                for (int kk = 15; kk < (datasize - 2); kk++)
                {
                    lbytes.Add(cds[kk]);
                }

                gateway.SmartEngineV4.completeFirmwareUpdate(lbytes, 0, lbytes.Count);
                gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());

                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Value = 100;
                    textBox1.AppendText(suplTexts["msgK20"]);
                });
            }
            catch (Exception ignore)
            {
                this.Invoke((MethodInvoker)delegate () {
                    textBox1.AppendText(suplTexts["msgK23"]);
                });
            }
            finally
            {
                this.Invoke((MethodInvoker)delegate () {
                    progressBar1.Visible = false;
                    btnStart.Visible = true;
                    btnClose.Text = suplTexts["msgK21"];
                    fmupdatecancel = true;
                });
            }
        }
        /// <summary>
        /// Adds one block's payload to codebuf and writes each full 64-byte page as soon as it
        /// fills, advancing codeaddr by 64 each time. A partial page stays in codebuf and carries
        /// into the next block, so pages are contiguous across block boundaries.
        /// </summary>
        private void appendAndWrite(byte[] cds) {

            // The first two bytes give the block size, big-endian. The payload is bytes 15 through
            // datasize-3, which excludes the 15-byte header and the last two bytes. For example,
            // 0x01,0x10 gives datasize 272, so indexes 15..269 are taken, which is 255 bytes.
            UInt32 datasize = ((UInt32)cds[0 + 0] * 256) + cds[0 + 1];

            // A block whose datasize is from 2 to 17 adds nothing, since the loop bound is then 15
            // or less.
            for (int kk = 15; kk < (datasize - 2); kk++) {
                codebuf.Add(cds[kk]);
                // The check runs after each byte, so codebuf reaches exactly 64 before each write
                // and is empty again afterwards.
                if (codebuf.Count >= 64) {
                    gateway.SmartEngineV4.writeFlashPage(codeaddr, codebuf.ToArray(), 0, 64);
                    codeaddr += 64;
                    codebuf.RemoveRange(0, 64);
                }
            }
        }
        /// <summary>
        /// Same payload cut as appendAndWrite, but it only buffers; the IP path sends everything
        /// after its loop.
        /// </summary>
        private void appendOnly(byte[] cds) {
            UInt32 datasize = ((UInt32)cds[0 + 0] * 256) + cds[0 + 1];
            for (int kk = 15; kk < (datasize - 2); kk++)
            {
                codebuf.Add(cds[kk]);
            }
        }



        /// <summary>
        /// Clears AutoStart on every thread before stopping them all, so no engine task restarts
        /// during or after the update. Returns false when the gateway, the engine information or
        /// the storage information is missing. Flash is erased only when eraseFlash is true; the IP
        /// path passes false.
        /// </summary>
        private bool stopAllThreadsAndErase(bool eraseFlash) {
            if (gateway == null) return false;

            ThreadControlInformation tci = gateway.SmartEngineV4.getSmartEngineInformation();
            if (tci == null) return false;
            // A config is written back only when AutoStart was set, so threads that are already
            // off cost one read.
            for (int kk = 0; kk < tci.MaxThread; kk++) {
                var threadConfig = gateway.SmartEngineV4.getThreadConfigs(kk);
                if (threadConfig.AutoStart) {
                    threadConfig.AutoStart = false;
                    gateway.SmartEngineV4.setThreadConfigs(kk, threadConfig);
                };
            };
            gateway.SmartEngineV4.stopAllThread();

            // The storage information is refreshed here because the erase length comes from
            // FlashStorageSize.
            gateway.Cache.DeviceInformation.StorageInfo = gateway.SmartEngineV4.getStoragetInformation();
            if (gateway.Cache.DeviceInformation.StorageInfo == null) return false;
            if (eraseFlash)
            {
                // Starts at address 0, the same address where the USB page writes begin.
                gateway.SmartEngineV4.eraseFlashMemory(0, gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize);
            }
            

            return true;
        }

        /// <summary>
        /// Runs on the UI thread. Unlike the worker paths, it appends the whole last block
        /// including its header and trailing bytes.
        /// </summary>
        private void button3_Click(object sender, EventArgs e) {

            // On failure it returns with no log message, and there is no progress display or
            // cancel check on this path.
            if (!gateway.SmartEngineV4.enableFirmwareUpdate(gateway.Cache.DeviceInformation.getV4AccessKey())) {
                return;
            }

            //Tail blocks
            List<byte> lbytes = new List<byte>();
            lbytes.AddRange(file105.bk0DeviceKeyByte);
            lbytes.AddRange(file105.BlockByteData[file105.BlockByteData.Count - 1]);

            gateway.SmartEngineV4.completeFirmwareUpdate(lbytes, 0, lbytes.Count);
            gateway.SmartEngineV4.reboot(gateway.Cache.DeviceInformation.getV4AccessKey());
        }

        /// <summary>
        /// Passes the form and the suplTexts set to ToolDisplayLanguage under the GATEWAYFWUPDATE
        /// key; the constructor calls it before any message is built.
        /// </summary>
        public void changeLanguageTextAtPost() {
            ToolDisplayLanguage.roundDisplayTextByName(this, "GATEWAYFWUPDATE");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "GATEWAYFWUPDATE");
        }

        /// <summary>
        /// Only the designer container is disposed here; the child controls go through
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Wires btnClose to button2_Click, btnStart to button1_Click, the hidden button3 to
        /// button3_Click and FormClosing to FullAutoAddressForm_FormClosing; progressBar1 starts
        /// hidden until a run begins.
        /// </summary>
        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(502, 299);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(150, 32);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Window;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.Font = new System.Drawing.Font("Consolas", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(12, 12);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(640, 237);
            this.textBox1.TabIndex = 7;
            // 
            // btnStart
            // 
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Location = new System.Drawing.Point(12, 299);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(150, 32);
            this.btnStart.TabIndex = 8;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.button1_Click);
            // 
            // button3
            // 
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Location = new System.Drawing.Point(168, 299);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 32);
            this.button3.TabIndex = 9;
            this.button3.Text = "Start";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 255);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(640, 38);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            // 
            // GatewayUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(664, 342);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GatewayUpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gateway Firmware Update";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FullAutoAddressForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Never assigned, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button button3;
        private ProgressBar progressBar1;
    }
}
