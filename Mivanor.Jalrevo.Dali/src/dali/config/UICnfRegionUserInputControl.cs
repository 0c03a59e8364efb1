/*
 * Describes one input control acting on a region: its command codes, the input instances that
 * trigger them, output colours and feedback codes. The constructor and initData seed commands,
 * feedbacks and colours according to the control type. addInputInstance and removeInputInstance
 * can keep ControlCommand and OutputColor index-aligned with InputInstance. The feedback helpers
 * treat Feedbacks[0] as the reference code and Feedbacks[i + 1] as the code for command i.
 * saveToStream and loadFromTokenStream round-trip the settings by name and resolve input instances
 * through the configuration's UUID cache.
 */
using mivanor.jalrevo.dali.objs;
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;

namespace mivanor.jalrevo.dali.config
{
    public class UICnfRegionUserInputControl : UICnfUserInputControls
    {
        /// <summary>
        /// UICnfRegion.loadFromTokenStream sets this after loading, and copyFrom copies it.
        /// </summary>
        public UICnfRegion ControlRegion = null;                // Control on a region

        /// <summary>
        /// Kept at one colour per input instance when add or remove is called with syncPairCMDS;
        /// TwoState controls start with two.
        /// </summary>
        public List<DALI209ColorOutputState> OutputColor = new List<DALI209ColorOutputState>();

        /// <summary>
        /// Default and TwoState get the same behaviour and timing, while other types keep what the
        /// base class sets; initData then fills in the missing defaults.
        /// </summary>
        public UICnfRegionUserInputControl(ControlTypes defType)
        {
            ControlType = defType;
            if (ControlType == ControlTypes.Default)
            {
                InputBehaviour = InputBehaviours.PressDown;
                InputTiming = "BTN:400mS,800mS,400mS,120S;";
            }
            else if (ControlType == ControlTypes.TwoState)
            {
                InputBehaviour = InputBehaviours.PressDown;
                InputTiming = "BTN:400mS,800mS,400mS,120S;";
            }
            initData();
        }

        /// <summary>
        /// Adds only the entries missing by count, so calling it again never duplicates them.
        /// Default gets command D0 and two feedbacks. TwoState gets commands D0 and D254, three
        /// feedbacks and two colours. Other types get nothing.
        /// </summary>
        public void initData()
        {
            if (ControlType == ControlTypes.Default)
            {
                if (ControlCommand.Count < 1)
                    ControlCommand.Add("D0");
                if (Feedbacks.Count < 1)
                    Feedbacks.Add("254.3.0.0");
                if (Feedbacks.Count < 2)
                    Feedbacks.Add("254.0.0.3");
            }
            else if (ControlType == ControlTypes.TwoState)
            {
                if (ControlCommand.Count < 1)
                    ControlCommand.Add("D0");
                if (ControlCommand.Count < 2)
                    ControlCommand.Add("D254");
                if (Feedbacks.Count < 1)
                    Feedbacks.Add("254.3.0.0");
                if (Feedbacks.Count < 2)
                    Feedbacks.Add("254.0.0.3");
                if (Feedbacks.Count < 3)
                    Feedbacks.Add("254.3.0.0");
                if (OutputColor.Count < 1)
                    OutputColor.Add(new DALI209ColorOutputState());
                if (OutputColor.Count < 2)
                    OutputColor.Add(new DALI209ColorOutputState());
            }
        }

        /// <summary>
        /// Returns the existing index when inst is already present, so an instance is never added
        /// twice.
        /// </summary>
        public int addInputInstance(DALI103InputInstance inst, bool syncPairCMDS)
        {
            int inx = InputInstance.IndexOf(inst);
            if (inx < 0)
            {
                InputInstance.Add(inst);
                inx = InputInstance.Count - 1;
            }
            // Trims or pads the commands and colours to the instance count, naming each new
            // command S plus its index. Example: three instances and the single command D0 give
            // D0, S1, S2.
            if (syncPairCMDS == true)
            {
                while (ControlCommand.Count > InputInstance.Count)
                    ControlCommand.RemoveAt(ControlCommand.Count - 1);
                while (OutputColor.Count > InputInstance.Count)
                    OutputColor.RemoveAt(OutputColor.Count - 1);
                while (ControlCommand.Count < InputInstance.Count)
                    ControlCommand.Add("S" + ControlCommand.Count.ToString());
                while (OutputColor.Count < InputInstance.Count)
                    OutputColor.Add(new DALI209ColorOutputState());
            }
            return inx;
        }
        /// <summary>
        /// Returns -1 and changes nothing when inst is absent; otherwise returns the index inst had
        /// before removal.
        /// </summary>
        public int removeInputInstance(DALI103InputInstance inst, bool syncPairCMDS)
        {
            int inx = InputInstance.IndexOf(inst);
            if (inx < 0) return inx;
            InputInstance.RemoveAt(inx);
            if (syncPairCMDS == true)
            {
                if (inx < ControlCommand.Count)
                    ControlCommand.RemoveAt(inx);
                if (inx < OutputColor.Count)
                    OutputColor.RemoveAt(inx);
                while (ControlCommand.Count > InputInstance.Count)
                    ControlCommand.RemoveAt(ControlCommand.Count - 1);
                while (OutputColor.Count > InputInstance.Count)
                    OutputColor.RemoveAt(OutputColor.Count - 1);
                // The entry at the removed index is taken out first, and the lists are then
                // trimmed or padded with "D254" and new colours up to the new count. For example,
                // with 3 instances and 3 commands, removing index 1 leaves 2 instances and 2 commands.
                while (ControlCommand.Count < InputInstance.Count)
                    ControlCommand.Add("D254");
                while (OutputColor.Count < InputInstance.Count)
                    OutputColor.Add(new DALI209ColorOutputState());
            }
            return inx;
        }
        /// <summary>
        /// True with two or fewer entries, or with exactly two distinct codes among more. Example:
        /// a, b, a gives true, but a, a, a gives false because it has only one distinct code.
        /// </summary>
        public bool isFeedbackOnlyTwoStates()
        {
            if (Feedbacks.Count <= 2) return true;
            List<string> cds = new List<string>();
            for (int inx = 0; inx < Feedbacks.Count; inx++)
            {
                if (!cds.Contains(Feedbacks[inx]))
                    cds.Add(Feedbacks[inx]);
            }
            if (cds.Count == 2)
                return true;
            return false;
        }
        /// <summary>
        /// Returns the first entry that differs from Feedbacks[0], or Feedbacks[1] when all entries
        /// match, so at least two entries are required. With the initData defaults this gives
        /// 254.0.0.3.
        /// </summary>
        public string getActiveFeedback()
        {
            for (int inx = 1; inx < Feedbacks.Count; inx++)
            {
                if (Feedbacks[0] != Feedbacks[inx])
                    return Feedbacks[inx];
            }
            return Feedbacks[1];
        }
        /// <summary>
        /// A code matching the command at index i is deactive when Feedbacks[i + 1] equals
        /// Feedbacks[0], so Feedbacks needs i + 2 entries. Any other code is compared with
        /// Feedbacks[0] directly. With the TwoState defaults, D254 sits at index 1 and Feedbacks[2]
        /// equals Feedbacks[0], giving true, while D0 gives false.
        /// </summary>
        public bool isFeedbackDeactive(string code)
        {
            int cnt = getCommandStateCount();
            for (int inx = 0; inx < cnt; inx++)
            {
                if (code == getCommandCode(inx))
                    return Feedbacks[0] == Feedbacks[inx + 1];
            }
            return Feedbacks[0] == code;
        }
        /// <summary>
        /// ControlCommand, InputInstance, OutputColor and Feedbacks are rebuilt as separate lists,
        /// so the copy and the source share no lists.
        /// </summary>
        public bool copyFrom(UICnfRegionUserInputControl src)
        {
            UseApplicationController = src.UseApplicationController;
            ControlRegion = src.ControlRegion;
            ControlType = src.ControlType;
            ControlCommand = new List<string>(src.ControlCommand);
            InputInstance = new List<DALI103InputInstance>(src.InputInstance);
            InputBehaviour = src.InputBehaviour;
            // Each colour is copied into a new state object rather than shared with the source.
            OutputColor.Clear();
            for (int inx = 0; inx < src.OutputColor.Count; inx++)
            {
                OutputColor.Add(new DALI209ColorOutputState());
                OutputColor[inx].copyFrom(src.OutputColor[inx]);
            }
            Feedbacks.Clear();
            Feedbacks.AddRange(src.Feedbacks);
            return true;
        }

        /// <summary>
        /// Default has one state per input instance, TwoState always has two, Dimmer has one per
        /// command, and any other type has none.
        /// </summary>
        public int getCommandStateCount()
        {
            if (ControlType == ControlTypes.Default)
                return InputInstance.Count;
            else if (ControlType == ControlTypes.TwoState)
                return 2;
            else if (ControlType == ControlTypes.Dimmer)
                return ControlCommand.Count;
            return 0;
        }
        /// <summary>
        /// Gives an empty string for an index past the end of ControlCommand.
        /// </summary>
        public string getCommandCode(int inx)
        {
            if (ControlCommand.Count <= inx) return "";
            return ControlCommand[inx];
        }
        /// <summary>
        /// Writes only the inner lines; UICnfRegion.saveToStream adds the surrounding braces and
        /// the comma after them.
        /// </summary>
        public virtual void saveToStream(StreamWriter otBuf)
        {
            SerializeSaver.saveToStream(otBuf, "Enabled", Enabled ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "AppCtrl", UseApplicationController ? "TRUE" : "FALSE", true);
            SerializeSaver.saveToStream(otBuf, "ControlType", getControlTypeName(), true);
            SerializeSaver.saveToStream(otBuf, "ControlCommand", ControlCommand.ToArray(), true);
            List<string> allUUIDs = new List<string>();
            // Null instances are skipped, so the saved UUID list can be shorter than
            // InputInstance.
            for (int inx = 0; inx < InputInstance.Count; inx++)
            {
                if (InputInstance[inx] != null)
                    allUUIDs.Add(InputInstance[inx].getUUID());
            }
            SerializeSaver.saveToStream(otBuf, "InputInstance", allUUIDs.ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "InputBehaviour", getInputBehaviourName(), true);
            SerializeSaver.saveToStream(otBuf, "InputTiming", InputTiming, true);
            SerializeSaver.saveToStream(otBuf, "CtrlAddParas", ControlAdditionParameters.ToArray(), true);

            // Numbers the OutputColor_ entries from 0 without gaps, which suits
            // loadFromTokenStream, because it stops reading at the first missing index.
            for (int inx = 0; inx < OutputColor.Count; inx++)
            {
                SerializeSaver.saveToStream(otBuf, "OutputColor_" + inx.ToString(), OutputColor[inx].serializeSave(), true);
            }
            SerializeSaver.saveToStream(otBuf, "Feedback", Feedbacks.ToArray(), false);

        }
        /// <summary>
        /// Enabled and AppCtrl are true only for the exact text TRUE. initData is not called, so
        /// the loaded lists keep their saved lengths.
        /// </summary>
        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            UseApplicationController = tks.getSubTokenStringByName("AppCtrl", "FALSE") == "TRUE";
            ControlType = getControlTypeByName(tks.getSubTokenStringByName("ControlType", ""));
            ControlCommand.Clear();
            ControlCommand.AddRange(tks.getSubTokenStringArrayByName("ControlCommand"));
            String[] allUUIDs = tks.getSubTokenStringArrayByName("InputInstance");
            InputInstance.Clear();
            for (int inx = 0; inx < allUUIDs.Length; inx++)
            {
                // A UUID not found in the configuration's cache is dropped, so any instance not
                // cached before the controls load is left out of InputInstance.
                DALI103InputInstance iInst = cnfFile.getCachedInstanceByUUID(allUUIDs[inx]);
                if (iInst != null)
                    InputInstance.Add(iInst);
            }
            InputBehaviour = getInputBehaviourByName(tks.getSubTokenStringByName("InputBehaviour", "Press Down"));
            InputTiming = tks.getSubTokenStringByName("InputTiming", "BTN:400mS,800mS,400mS,120S;");
            ControlAdditionParameters.Clear();
            ControlAdditionParameters.AddRange(tks.getSubTokenStringArrayByName("CtrlAddParas"));
            OutputColor.Clear();
            // Stops at the first missing index, unlike the region's block probing, which skips
            // gaps.
            for (int inx = 0; inx < 500; inx++)
            {
                SerialTokens outTk = tks.findSubTokenByName("OutputColor_" + inx.ToString());
                if (outTk == null) break;
                DALI209ColorOutputState o = new DALI209ColorOutputState();
                o.deserializeSave(outTk.value);
                OutputColor.Add(o);
            }
            SerialTokens tFb = tks.findSubTokenByName("Feedback");
            Feedbacks.Clear();
            // Without a Feedback entry the list stays empty, and the feedback helpers that index
            // into it need entries there.
            if (tFb != null)
                Feedbacks.AddRange(tFb.values);

        }
    }
}
