/*
 * Shows and edits the per-thread script settings held in gateway.Cache, one row of controls per
 * thread, and moves them to and from the device. setAccessDevice stores the gateway and builds the
 * rows through updateViews, cloning the designer row for every thread after the first. Download
 * reads storage size, thread configs and each thread's flash range into the cache. Load Scripts
 * compiles a text file into one thread's codes, and Upload writes every thread's codes to flash
 * and then its config. Each row control carries its thread index in Tag, which every handler uses
 * to find the thread it edits in gateway.Cache.Threads.
 */
using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.smartengine;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace mivanor.jalrevo.configurator.engines
{
    public partial class LORBETOR4SerialSEngine_CustomScripts : UserControl, LanguagChangable
    {
        /// <summary>
        /// Set by setAccessDevice; updateViews and every handler read gateway.Cache through it, so
        /// it must be set before the rows are shown or used.
        /// </summary>
        MivanorGateway gateway;

        /// <summary>
        /// The designer's row, in a fixed order: index label, the AutoStart, ResetLocalVars and
        /// LocalCode boxes, the code start, code size, ext. var. start, ext. var. size and code
        /// version text boxes, then the load button. cloneAList and updateViews address controls
        /// only by these positions.
        /// </summary>
        Control[] orginList = null;

        /// <summary>
        /// Progress texts shown by the wait form; changeLanguageTextAtPost may replace the values,
        /// and uploadData swaps %0% in msgK03 for the thread index.
        /// </summary>
        Dictionary<String, String> suplTexts = new Dictionary<String, String>{
            {"msgK01", "Loading Thread parameters..." },
            {"msgK02", "Upload Flash content..." },
            {"msgK03", "Upload Thread #%0% Flash..." },
            {"msgK04", "Upload Thread parameters..."}
        };

        /// <summary>
        /// Language is applied after InitializeComponent so the named controls exist, and the
        /// designer row becomes row 0 of thcnfs so thread 0 reuses it instead of a clone.
        /// </summary>
        public LORBETOR4SerialSEngine_CustomScripts()
        {
            InitializeComponent();

            changeLanguageTextAtPost();

            orginList = new Control[] { label01, agCheckBox1, agCheckBox2, agCheckBox3, textBox01, textBox02, textBox03, textBox04, textBox05, btnLDScp };
            thcnfs.Add(orginList);
        }

        /// <summary>
        /// Rows indexed by thread. It only grows: when the thread count falls, later rows keep
        /// their old values and Tag, and the handlers reject such a Tag by comparing it with the
        /// current thread count.
        /// </summary>
        List<Control[]> thcnfs = new List<Control[]>();

        /// <summary>
        /// Any later call refreshes the rows from the cache as it is at that moment.
        /// </summary>
        public void setAccessDevice(MivanorGateway daligateway)
        {
            this.gateway = daligateway;
            updateViews();
        }

        /// <summary>
        /// Builds a fresh row for thread inx by copying look and position from the designer row and
        /// shifting it down by inx row pitches.
        /// </summary>
        private Control[] cloneAList(int inx)
        {
            // Row pitch comes from the load button. With its 31-pixel height and 3-pixel top and
            // bottom margins it is 38, so the label of row 2 sits at 45 + 2 × 38 = 121.
            int height = btnLDScp.Height + btnLDScp.Margin.Top + btnLDScp.Margin.Bottom + 1;

            Control[] clonel = new Control[orginList.Length];

            { //index
                Label lab = new Label();
                lab.Font = label01.Font;
                lab.BorderStyle = label01.BorderStyle;
                lab.Size = label01.Size;
                lab.TextAlign = label01.TextAlign;
                lab.Left = label01.Left;
                lab.Top = label01.Top + height * inx;
                clonel[0] = lab;
            }

            { //AG checkbox
                // Indices 1 to 3 are the three check boxes; the clones share the designer boxes'
                // Click handlers, which tell rows apart only through Tag.
                for (int k = 1; k < 4; k++)
                {
                    AGCheckBox acb = new AGCheckBox();
                    AGCheckBox acbr = (AGCheckBox)orginList[k];
                    acb.Size = acbr.Size;
                    acb.Left = acbr.Left;
                    acb.BackColor = acbr.BackColor;
                    acb.EditableColor = acbr.EditableColor;
                    acb.Font = acbr.Font;
                    acb.Top = acbr.Top + height * inx;
                    clonel[k] = acb;
                }
                ((AGCheckBox)clonel[1]).Click += new System.EventHandler(this.agCheckBox1_CheckedChanged);
                ((AGCheckBox)clonel[2]).Click += new System.EventHandler(this.agCheckBox2_CheckedChanged);
                ((AGCheckBox)clonel[3]).Click += new System.EventHandler(this.agCheckBox3_CheckedChanged);
            }
            { //Textboox
                // Indices 4 to 8 are the five text boxes, wired to the same TextChanged handlers
                // as the designer ones.
                for (int k = 4; k < 9; k++)
                {
                    TextBox acb = new TextBox();
                    TextBox acbr = (TextBox)orginList[k];
                    acb.Left = acbr.Left;
                    acb.Size = acbr.Size;
                    acb.Font = acbr.Font;
                    acb.BackColor= acbr.BackColor;
                    acb.BorderStyle = acbr.BorderStyle;
                    acb.Top = acbr.Top + height * inx;
                    clonel[k] = acb;
                }
                ((TextBox)clonel[4]).TextChanged += new System.EventHandler(this.textBox01_TextChanged);
                ((TextBox)clonel[5]).TextChanged += new System.EventHandler(this.textBox02_TextChanged);
                ((TextBox)clonel[6]).TextChanged += new System.EventHandler(this.textBox03_TextChanged);
                ((TextBox)clonel[7]).TextChanged += new System.EventHandler(this.textBox04_TextChanged);
                ((TextBox)clonel[8]).TextChanged += new System.EventHandler(this.textBox05_TextChanged);
            }

            { //button
                Button lab = new Button();
                lab.Size = btnLDScp.Size;
                lab.Left = btnLDScp.Left;
                lab.BackColor = btnLDScp.BackColor;
                lab.FlatStyle = btnLDScp.FlatStyle;
                lab.Font = btnLDScp.Font;
                // The text is copied at clone time, so a clone shows whatever the designer button
                // reads then, translated or not.
                lab.Text = btnLDScp.Text;
                lab.Top = btnLDScp.Top + height * inx;
                lab.Click += new System.EventHandler(this.button3_Click);
                clonel[9] = lab;
            }

            return clonel;
        }

        /// <summary>
        /// For each thread in the cache, reuses its row or clones and adds a new one to panel5,
        /// stamps every control's Tag with the thread index, then writes the thread's values in.
        /// With no threads, no row is touched. Suspending panel5's layout keeps the added controls
        /// from being laid out one by one.
        /// </summary>
        private void updateViews()
        {
            panel5.SuspendLayout();
            for (int k = 0; k < gateway.Cache.Threads.Count; k++)
            {
                Control[] screenElements;
                if (k < thcnfs.Count)
                {
                    screenElements = thcnfs[k];
                }
                else
                {
                    screenElements = cloneAList(k);
                    thcnfs.Add(screenElements);
                    for (int l = 0; l < screenElements.Length; l++)
                    {
                        panel5.Controls.Add(screenElements[l]);
                    }
                }

                for (int l = 0; l < screenElements.Length; l++)
                {
                    // Done on every refresh, not just at creation, because the handlers map a
                    // control back to its thread only through this Tag.
                    screenElements[l].Tag = k;
                }

                ((Label)screenElements[0]).Text = k.ToString();
                ((CheckBox)screenElements[1]).Checked = gateway.Cache.Threads[k].AutoStart;
                ((CheckBox)screenElements[2]).Checked = gateway.Cache.Threads[k].ResetLocalVars;
                ((CheckBox)screenElements[3]).Checked = gateway.Cache.Threads[k].LocalCode;
                ((TextBox)screenElements[4]).Text = gateway.Cache.Threads[k].CodeStartAddress.ToString();
                ((TextBox)screenElements[5]).Text = gateway.Cache.Threads[k].CodeSize.ToString();
                ((TextBox)screenElements[6]).Text = gateway.Cache.Threads[k].ExtendRAMAddress.ToString();
                ((TextBox)screenElements[7]).Text = gateway.Cache.Threads[k].ExtendRAMCount.ToString();
                ((TextBox)screenElements[8]).Text = gateway.Cache.Threads[k].CodeVersion.ToString();
            }
            panel5.ResumeLayout();
        }

        /// <summary>
        /// Compiles a script file into the codes of the thread whose row button was clicked, then
        /// refreshes all rows.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // Only controls stamped by updateViews carry an int Tag, so a click on anything else
            // is ignored.
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }

            OpenFileDialog dlgSaveDialog = new OpenFileDialog(); 
            // The entry is labelled *.txt but its pattern is *.*, so any file is listed.
            dlgSaveDialog.Filter = "*.txt|*.*";
            if (dlgSaveDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var fstream = dlgSaveDialog.OpenFile();

            System.IO.StreamReader streamRead = new System.IO.StreamReader(fstream);
            List<String> codl = new List<string>();
            while (!streamRead.EndOfStream)
            {
                // Each line is upper-cased before tokenizing, so the tokenizer only ever sees
                // upper-case text.
                codl.Add(streamRead.ReadLine().ToUpper());
            }
            streamRead.Close();
            fstream.Close();

            List<ScriptTokens> tgs = new List<ScriptTokens>();
            SmartEngineScriptDetoken.detokenize(codl, tgs);
            ScriptTokenBlock stb = SmartEngineScriptDetoken.parseBlocks(tgs);
            SerialSmartEngineCompiler cl = new SerialSmartEngineCompiler();
            cl.compileCodes(stb);

            // Code size is taken from the compiled list and the extended variable size from the
            // compiler, so those two boxes are overwritten after a load.
            gateway.Cache.Threads[inx].codes = stb.Codes;
            gateway.Cache.Threads[inx].CodeSize = stb.Codes.Count;
            gateway.Cache.Threads[inx].ExtendRAMCount = cl.getExtendVariableSize();

            // Runs after the new size is set, and updateViews then shows the new size and any
            // values reorderCodes changed.
            gateway.Cache.reorderCodes();
            
            updateViews();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(loadStorageData, updateViews, null, null, null);
        }

        /// <summary>
        /// Refills the cache from the device. If storage information cannot be read it returns at
        /// once, leaving the cache as it was.
        /// </summary>
        private void loadStorageData(ProcessingMessage pm)
        {
            pm.setMessage(suplTexts["msgK01"]);
            var sto = gateway.SmartEngineV4.getStoragetInformation();
            if (sto == null)
            {
                return;
            }
            gateway.Cache.DeviceInformation.StorageInfo = sto;
            // Pads Flash with zeros up to the device's flash size so thread ranges can be read
            // into it; an already larger list is left as it is.
            while (gateway.Cache.Flash.Count < gateway.Cache.DeviceInformation.StorageInfo.FlashStorageSize)
            {
                gateway.Cache.Flash.Add(0);
            }
            var info = gateway.SmartEngineV4.getSmartEngineInformation();
            gateway.Cache.DeviceInformation.ThreadInfo = info;
            // The thread list is rebuilt from scratch, one config per thread up to MaxThread, and
            // each thread's flash range is read while it is added.
            gateway.Cache.Threads.Clear();
            for (int k = 0; k < info.MaxThread; k++)
            {
                gateway.Cache.Threads.Add(gateway.SmartEngineV4.getThreadConfigs(k));
                gateway.SmartEngineV4.readFlashStorage(gateway.Cache.Threads[k].CodeStartAddress, gateway.Cache.Threads[k].CodeSize, gateway.Cache.Flash, gateway.Cache.Threads[k].CodeStartAddress);
            }

            for (int k = 0; k < gateway.Cache.Threads.Count; k++)
            {
                var codStart = gateway.Cache.Threads[k].CodeStartAddress;
                var randCount = gateway.Cache.Threads[k].CodeSize;
                // Clamps the copy to Flash. With 1024 bytes, start 1000 and size 50, randCount
                // becomes 1024 - 1000 = 24, so bytes 1000..1023 are copied.
                if (codStart >= gateway.Cache.Flash.Count)
                {
                    // A start past the end is moved to the last byte, so the next check leaves one
                    // byte. With 1024 bytes and start 2000, start becomes 1023 and randCount
                    // becomes 1.
                    codStart = gateway.Cache.Flash.Count - 1;
                }
                if (codStart + randCount > gateway.Cache.Flash.Count)
                {
                    randCount = gateway.Cache.Flash.Count - codStart;
                }
                byte[] bl = new byte[randCount];
                gateway.Cache.Flash.CopyTo(codStart, bl, 0, bl.Length);
                gateway.Cache.Threads[k].codes.AddRange(bl);
            }
        }

        /// <summary>
        /// Changes only the cached thread; the device sees it on the next Upload.
        /// </summary>
        private void agCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Called by the box's Click event, so values updateViews sets do not echo back.
            if (sender == null)
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }

            gateway.Cache.Threads[inx].AutoStart = ((CheckBox)sender).Checked;
        }

        private void textBox01_TextChanged(object sender, EventArgs e)
        {
            // Only the focused box writes back, so the values that updateViews sets
            // programmatically do not echo into the cache.
            if (sender == null || !(((Control)sender).Focused))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }
            // A failed parse keeps the previous value, so an empty box or text like 12a is
            // ignored; negative numbers such as -5 parse and are stored.
            int v = 0;
            if (!int.TryParse(((TextBox)sender).Text, out v))
            {
                return;
            }
            gateway.Cache.Threads[inx].CodeStartAddress = v;
        }

        /// <summary>
        /// Same guards as textBox01_TextChanged; writes the extended variable start of the row's
        /// thread.
        /// </summary>
        private void textBox03_TextChanged(object sender, EventArgs e)
        {
            if (sender == null || !(((Control)sender).Focused))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }
            int v = 0;
            if (!int.TryParse(((TextBox)sender).Text, out v))
            {
                return;
            }
            gateway.Cache.Threads[inx].ExtendRAMAddress = v;
        }

        /// <summary>
        /// Same guards; writes the extended variable size, which button3_Click overwrites from the
        /// compiler on the next script load.
        /// </summary>
        private void textBox04_TextChanged(object sender, EventArgs e)
        {
            if (sender == null || !(((Control)sender).Focused))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }
            int v = 0;
            if (!int.TryParse(((TextBox)sender).Text, out v))
            {
                return;
            }
            gateway.Cache.Threads[inx].ExtendRAMCount = v;
        }

        /// <summary>
        /// Same guards; writes CodeSize, which sets the range uploadData erases and writes.
        /// </summary>
        private void textBox02_TextChanged(object sender, EventArgs e)
        {
            if (sender == null || !(((Control)sender).Focused))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }
            int v = 0;
            if (!int.TryParse(((TextBox)sender).Text, out v))
            {
                return;
            }
            gateway.Cache.Threads[inx].CodeSize = v;
        }

        /// <summary>
        /// Same guards; writes the code version of the row's thread.
        /// </summary>
        private void textBox05_TextChanged(object sender, EventArgs e)
        {
            if (sender == null || !(((Control)sender).Focused))
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }
            int v = 0;
            if (!int.TryParse(((TextBox)sender).Text, out v))
            {
                return;
            }
            gateway.Cache.Threads[inx].CodeVersion = v;
        }

        /// <summary>
        /// No refresh is passed for this run, so the rows are not updated when the upload ends.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DaemonBackAccessManager.startProcessWaitForm(uploadData, null, null, null, null);
        }

        /// <summary>
        /// Writes every thread to the device only if storage information can be read. Then, for
        /// each thread, it copies codes into cache Flash at CodeStartAddress, erases CodeSize bytes
        /// there and writes them in 128-byte pages taken from Flash.
        /// </summary>
        private void uploadData(ProcessingMessage pm)
        {
            pm.setMessage(suplTexts["msgK02"]);
            if (gateway.SmartEngineV4.getStoragetInformation() == null)
            {
                return;
            }

            for (int k = 0; k < gateway.Cache.Threads.Count; k++)
            {
                pm.setMessage(suplTexts["msgK03"].Replace("%0%", k.ToString()));
                // Copies codes.Count bytes, while erase and page writes use CodeSize; the two
                // match after button3_Click, but an edited Code Size box changes only the erased
                // and written range.
                for(int k2 = 0; k2 < gateway.Cache.Threads[k].codes.Count; k2++)
                {
                    gateway.Cache.Flash[k2 + gateway.Cache.Threads[k].CodeStartAddress] = gateway.Cache.Threads[k].codes[k2];
                }
                gateway.SmartEngineV4.eraseFlashMemory(gateway.Cache.Threads[k].CodeStartAddress, gateway.Cache.Threads[k].CodeSize);
                // Pages step by 128 from the code start: CodeSize 300 gives writes at offsets 0,
                // 128 and 256, the last one sending cache bytes up to offset 383.
                for (int k2 = 0; k2 < gateway.Cache.Threads[k].CodeSize; k2 += 128)
                {
                    gateway.SmartEngineV4.writeFlashPage(gateway.Cache.Threads[k].CodeStartAddress + k2, gateway.Cache.Flash, gateway.Cache.Threads[k].CodeStartAddress + k2, 128);
                }
            }

            // Thread configs go out only after every thread's flash has been written.
            pm.setMessage(suplTexts["msgK04"]);
            for (int k = 0; k < gateway.Cache.Threads.Count; k++)
            {
                gateway.SmartEngineV4.setThreadConfigs(k, gateway.Cache.Threads[k]);
            }

        }

        /// <summary>
        /// Same guards as agCheckBox1_CheckedChanged; stores ResetLocalVars for the row's thread in
        /// the cache only.
        /// </summary>
        private void agCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }

            gateway.Cache.Threads[inx].ResetLocalVars = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Same guards; stores LocalCode for the row's thread in the cache only.
        /// </summary>
        private void agCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (!(((Control)sender).Tag is int))
            {
                return;
            }
            int inx = (int)((Control)sender).Tag;
            if (inx >= gateway.Cache.Threads.Count)
            {
                return;
            }

            gateway.Cache.Threads[inx].LocalCode = ((CheckBox)sender).Checked;
        }

        /// <summary>
        /// Retitles the named controls and the progress texts under the SMENGINECustScript key;
        /// cloned rows are unnamed and created later, so only their button text follows, copied at
        /// clone time.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINECustScript");
            ToolDisplayLanguage.roundDisplayTextOfSets(suplTexts, "SMENGINECustScript");
        }
    }
}
