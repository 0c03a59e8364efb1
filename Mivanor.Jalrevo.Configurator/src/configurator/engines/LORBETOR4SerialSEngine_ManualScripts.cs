/*
 * Turns DALI direct dim-level bytes into percent strings for combo boxes, and compiles and runs
 * scripts typed into the control on the gateway's smart engine. A run goes through these steps:
 * script lines are uppercased, tokenized, parsed into blocks and compiled into 32-bit codes. The
 * codes are written near the top of the device's RAM variable area, and then a thread is started
 * that points at them. Storage info is read from the device and cached on the gateway's cache
 * while loaded is false. setAccessDevice must be called before Run or Enter, because both use the
 * gateway.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using mivanor.jalrevo.configurator.util;
using mivanor.jalrevo.dali;
using mivanor.jalrevo.dali.config;
using mivanor.jalrevo.smartengine;

namespace mivanor.jalrevo.configurator.engines
{
    /// <summary>
    /// Provides simple basic methods which used across JalreVo, like seconds to days time base string.
    /// </summary>
    public class GenericFunctions
    {
        /// <summary>
        /// Byte 0 gives "0", 254 gives "100" and 255 gives "??"; any other byte goes through a
        /// logarithmic curve. For example, 1 gives (0/84.33)-1 = -1, and 10^-1 gives "0.100"; 128
        /// gives 127/84.33-1 ≈ 0.506, and 10^0.506 gives "3.206".
        /// </summary>
        public static String getGear102DirectDimLevel(byte dt2)
        {
            if (dt2 == 0) return "0";
            if (dt2 == 254) return "100";
            if (dt2 == 255) return "??";
            double va = (float)dt2;
            va = (va - 1) / 84.333335876464843768;
            va--;
            va = Math.Pow(10, va);
            return va.ToString("0.000");
        }


        /// <summary>
        /// A quick and slow solution to setup dimming level 
        /// </summary>
        /// <param name="cb"></param>
        public static void setupDimmingLevelsAndScenes(ComboBox cb)
        {
            // Items are overwritten by index and only appended when the list is shorter, so any
            // existing list ends up with the same 272 entries: 0-254 are dim levels, 255-270 are
            // scenes 0-15 and 271 is the custom-code entry.
            for (int i = 0; i < 255; i++)
            {
                // For example, i = 254 gives "100% [254/254]".
                String item = getGear102DirectDimLevel((byte)i) + "% [" + i + "/254]";
                if (cb.Items.Count > i)
                {
                    cb.Items[i] = item;
                }
                else
                {
                    cb.Items.Add(item);
                }
            }
            for (int i = 0; i < 16; i++)
            {
                String item = "Recall Scene #" + i;
                // Scene i goes at index 255+i, so scene 15 lands at index 270.
                if (cb.Items.Count > (255 + i))
                {
                    cb.Items[(255 + i)] = item;
                }
                else
                {
                    cb.Items.Add(item);
                }
            }
            String ccT = "Custom Code ";
            if (cb.Items.Count > 271)
            {
                cb.Items[271] = ccT;
            }
            else
            {
                cb.Items.Add(ccT);
            }
            // Removes any entries left over from a longer list, so the count is exactly 272.
            while (cb.Items.Count > 272)
                cb.Items.RemoveAt(cb.Items.Count - 1);
        }

        /// <summary>
        /// A quick and slow solution to setup dimming level 
        /// </summary>
        /// <param name="cb"></param>
        public static void setupDimmingLevels(ComboBox cb)
        {
            // Same index-reuse pattern as above, but the result is exactly 255 dim-level entries.
            for (int i = 0; i < 255; i++)
            {
                String item = getGear102DirectDimLevel((byte)i) + "% [" + i + "/254]";
                if (cb.Items.Count > i)
                {
                    cb.Items[i] = item;
                }
                else
                {
                    cb.Items.Add(item);
                }
            }
            while (cb.Items.Count > 255)
                cb.Items.RemoveAt(cb.Items.Count - 1);
        }

        public static void setupRecallScenes(ComboBox cb)
        {
            // Results in exactly 16 entries, "Recall Scene #0" to "#15", at indexes 0-15.
            for (int i = 0; i < 16; i++)
            {
                String item = "Recall Scene #" + i;
                if (cb.Items.Count > i)
                {
                    cb.Items[i] = item;
                }
                else
                {
                    cb.Items.Add(item);
                }
            }
            while (cb.Items.Count > 16)
                cb.Items.RemoveAt(cb.Items.Count - 1);
        }
    }

    public partial class LORBETOR4SerialSEngine_ManualScripts : UserControl, LanguagChangable
    {
        /// <summary>
        /// Stays null until setAccessDevice is called; both script paths dereference it.
        /// </summary>
        private MivanorGateway gateway = null;
        /// <summary>
        /// Reset to false by setAccessDevice; while false, each run first re-reads storage info
        /// from the device.
        /// </summary>
        private bool loaded = false;


        /// <summary>
        /// InitializeComponent must run first so the named controls exist before display texts are
        /// applied to them.
        /// </summary>
        public LORBETOR4SerialSEngine_ManualScripts()
        {
            InitializeComponent();
            changeLanguageTextAtPost();
        }

        public void setAccessDevice(MivanorGateway daligateway)
        {
            this.gateway = daligateway;
            loaded = false;
            updateViews();
        }

        private void updateViews()
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Runs the full-script compile in the wait-form process instead of directly in the
            // click handler.
            DaemonBackAccessManager.startProcessWaitForm(runCustomRuntimeScript, null, null, null, null);
        }

        /// <summary>
        /// Compiles every line of the text box, including blank ones, and ends the list with a
        /// TERMINATE() line.
        /// </summary>
        private void runCustomRuntimeScript(ProcessingMessage pm)
        {
            if (!loaded)
            {
                StorageInfo si = gateway.SmartEngineV4.getStoragetInformation();
                var size = this.Size;
                gateway.Cache.DeviceInformation.StorageInfo = si;
            }
            uint from = 512; uint size1 = 16;
            String[] lines = ignorerScripts.Lines;
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = lines[i].ToUpper();
            }
            List<ScriptTokens> tokens = new List<ScriptTokens>();
            List<String> jy = new List<String>();
            jy.AddRange(lines);
            jy.Add("TERMINATE()");
            SmartEngineScriptDetoken.detokenize(jy, tokens);
            ScriptTokenBlock result = SmartEngineScriptDetoken.parseBlocks(tokens);
            SerialSmartEngineCompiler compiler = new SerialSmartEngineCompiler();
            // This call has no try/catch here, so a compile error escapes this method, unlike the
            // Enter path.
            compiler.compileCodes(result);
            List<UInt32> codes = result.converCodesToInts();
            // The count is one more than the code count; the extra cell is excluded again in the
            // byte length passed to startThread.
            int scriptQty = codes.Count + 1;
            // Runs only when the script plus the 16-cell area below it fits under
            // RAMVariableCount; otherwise nothing is written and no error is given.
            if (gateway.Cache.DeviceInformation != null && gateway.Cache.DeviceInformation.StorageInfo != null && scriptQty + size1 < gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount)
            {
                // For example, with RAMVariableCount 1024 and 9 codes, scriptQty is 10, so the
                // codes are written starting at index 1014.
                from = (uint)(gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount - scriptQty);
                gateway.SmartEngineV4.changeRAMVariables((int)from, codes);
                // uint maskScriptPosition, uint varReadPosition, uint maskWaitVarPos, uint maskResultWriteBackPosition, uint cellQty)
                UInt32 maskResultWriteBackPosition = 1u << 31 | (from * 4);

                // Continuing the example, the mask is bit 31 set with byte offset 1014*4 = 4056,
                // and the int cast makes it negative. The length passed is 10*4-4 = 36 bytes, and
                // the 16-cell area starts at 1014-16 = 998.
                gateway.SmartEngineV4.startThread(3, (int)maskResultWriteBackPosition, scriptQty * 4 - 4, (int)(from - size1), (int)size1);
            }
        }

        /// <summary>
        /// In Single Line mode, Enter does not insert a newline and runs only the first non-blank
        /// line, without appending TERMINATE(). In Multi Line mode, Enter is left to the text box.
        /// </summary>
        private void rScripts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (rbSINGLE.Checked)
                {
                    e.SuppressKeyPress = true;
                    wasEntered = true;
                    if (!loaded)
                    {
                        StorageInfo si = gateway.SmartEngineV4.getStoragetInformation();
                        var size = this.Size;
                        gateway.Cache.DeviceInformation.StorageInfo = si;
                    }
                    uint from = 512; uint size1 = 16;
                    String[] lines = ignorerScripts.Lines;
                    List<ScriptTokens> tokens = new List<ScriptTokens>();
                    List<String> jy = new List<String>();
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // Stops at the first line with visible text; a box that is entirely blank
                        // leaves jy empty.
                        if (lines[i].Trim().Length > 0)
                        {
                            lines[i] = lines[i].ToUpper();
                            jy.Add(lines[i]);
                            break;
                        }
                    }
                    SmartEngineScriptDetoken.detokenize(jy, tokens);
                    ScriptTokenBlock result = SmartEngineScriptDetoken.parseBlocks(tokens);
                    SerialSmartEngineCompiler compiler = new SerialSmartEngineCompiler();
                    try
                    {
                        compiler.compileCodes(result);
                    }
                    catch (Exception)
                    {
                        // Compile errors are dropped silently, and the text is left in the box for
                        // editing.
                        return;
                    }
                    List<UInt32> codes = result.converCodesToInts();
                    // Nothing is sent when the line compiled to no codes.
                    if (codes.Count == 0) return;
                    int scriptQty = codes.Count + 1;
                    if (gateway.Cache.DeviceInformation != null && gateway.Cache.DeviceInformation.StorageInfo != null && scriptQty + size1 < gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount)
                    {
                        from = (uint)(gateway.Cache.DeviceInformation.StorageInfo.RAMVariableCount - scriptQty);
                        gateway.SmartEngineV4.changeRAMVariables((int)from, codes);
                        // uint maskScriptPosition, uint varReadPosition, uint maskWaitVarPos, uint maskResultWriteBackPosition, uint cellQty)
                        UInt32 maskResultWriteBackPosition = 1u << 31 | (from * 4);

                        gateway.SmartEngineV4.startThread(3, (int)maskResultWriteBackPosition, scriptQty * 4 - 4, (int)(from - size1), (int)size1);
                        // The box is cleared only after the script has been written and started,
                        // so a line that does not fit stays visible.
                        ignorerScripts.Text = "";
                    }
                    return;
                }
            }
            else
            {
                if (wasEntered)
                {
                    wasEntered = false;

                }
            }
            return;
        }

        private bool wasEntered = true;

        /// <summary>
        /// Looks up display texts for this control's children by name under the
        /// "SMENGINEManualScript" key.
        /// </summary>
        public void changeLanguageTextAtPost()
        {
            ToolDisplayLanguage.roundDisplayTextByName(this, "SMENGINEManualScript");
        }
    }
}
