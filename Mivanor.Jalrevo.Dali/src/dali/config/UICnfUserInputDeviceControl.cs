/*
 * Holds the settings of a control driven by a single input: a command string, one input instance,
 * output colours and feedback codes. The static name maps turn the two enums into the strings that
 * are stored, and turn those strings back into enums. getCommandStateCount and getCommandCode set
 * out the command states, and isFeedbackDeactive matches a code against them to pick a feedback
 * entry. saveToStream writes keyed entries, and loadFromTokenStream reads the same keys back,
 * looking the instance up by UUID through the configuration's cache.
 */
namespace mivanor.jalrevo.dali.config
{
    using mivanor.jalrevo.dali.objs;
    using mivanor.jalrevo.util;
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Single-input variant. It holds one instance, and a TwoState command here is one string with
    /// the two codes separated by ';'.
    /// </summary>
    public class UICnfUserInputDeviceControl
    {
        /// <summary>
        /// Copied by reference in copyFrom, but neither saved nor loaded here.
        /// </summary>
        public UICnfRegion ControlRegion = null;
        /// <summary>
        /// No initializer, so a new object starts as OneState, the enum's 0 value.
        /// </summary>
        public ControlTypes ControlType;

        /// <summary>
        /// As a TwoState command, "D254" splits into one code, so state 0 is "D254" and state 1 is
        /// "".
        /// </summary>
        public string ControlCommand = "D254";
        public string InputTiming = "BTN:0,0,0,0;";

        /// <summary>
        /// Saved as numbered keys OutputColor_0, OutputColor_1 and so on, in list order.
        /// </summary>
        public List<DALI209ColorOutputState> OutputColor = new List<DALI209ColorOutputState>();
        /// <summary>
        /// Entry 0 is the inactive reference that isFeedbackDeactive and getActiveFeedback compare
        /// against.
        /// </summary>
        public List<string> Feedbacks = new List<string>();

        public int[] ReservedComandCodeIndex = new int[0];
        /// <summary>
        /// May be null; saveToStream then writes no InputInstance key.
        /// </summary>
        public DALI103InputInstance InputInstance;
        /// <summary>
        /// No initializer, so a new object starts as PressDown, the enum's 0 value.
        /// </summary>
        public InputBehaviours InputBehaviour;

        /// <summary>
        /// Files store the display strings from getControlTypeName, not the numeric values, so
        /// renaming a member leaves files readable but changing a string does not.
        /// </summary>
        public enum ControlTypes
        {
            OneState,
            TwoState,
            Dimmer,
            SmartLight,
            Occupancy,
            Commands,
            /// <summary>
            /// -1 keeps Default apart from the counted values. Unknown names map to it when
            /// loading.
            /// </summary>
            Default = -1
        }
        public enum InputBehaviours
        {
            PressDown,
            PressRelease,
            ShortClick,
            DoubleClick,
            LongPress,
            LongStart,
            Paddles,
            Unknown = -1
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so "two states control" falls through to Default.
        /// </summary>
        public static ControlTypes getControlTypeByName(string nm)
        {
            if (nm == "One State Control") return ControlTypes.OneState;
            else if (nm == "Two States Control") return ControlTypes.TwoState;
            else if (nm == "Dimmer") return ControlTypes.Dimmer;
            else if (nm == "Smart Light") return ControlTypes.SmartLight;
            else if (nm == "Occupancy") return ControlTypes.Occupancy;
            else if (nm == "Commands") return ControlTypes.Commands;
            else return ControlTypes.Default;
        }
        /// <summary>
        /// Each named member maps to a string that getControlTypeByName maps back to it, and
        /// Default's string "Default" returns to Default through the fallback.
        /// </summary>
        public static string getControlTypeName(ControlTypes nm)
        {
            if (nm == ControlTypes.OneState) return "One State Control";
            else if (nm == ControlTypes.TwoState) return "Two States Control";
            else if (nm == ControlTypes.Dimmer) return "Dimmer";
            else if (nm == ControlTypes.SmartLight) return "Smart Light";
            else if (nm == ControlTypes.Occupancy) return "Occupancy";
            else if (nm == ControlTypes.Commands) return "Commands";
            else return "Default";
        }
        /// <summary>
        /// Values without a name here save as "Unknown" and load back as Unknown.
        /// </summary>
        public static string getInputBehaviourName(InputBehaviours nm)
        {
            if (nm == InputBehaviours.PressDown) return "Press Down";
            else if (nm == InputBehaviours.PressRelease) return "Press Release";
            else if (nm == InputBehaviours.ShortClick) return "Short Click";
            else if (nm == InputBehaviours.DoubleClick) return "Double Click";
            else if (nm == InputBehaviours.LongPress) return "Long Press";
            else if (nm == InputBehaviours.LongStart) return "Long Start";
            else if (nm == InputBehaviours.Paddles) return "Paddles";
            else return "Unknown";
        }
        /// <summary>
        /// The loader passes "" when the key is missing, which ends here as Unknown.
        /// </summary>
        public static InputBehaviours getInputBehaviourByName(string nm)
        {
            if (nm == "Press Down") return InputBehaviours.PressDown;
            else if (nm == "Press Release") return InputBehaviours.PressRelease;
            else if (nm == "Short Click") return InputBehaviours.ShortClick;
            else if (nm == "Double Click") return InputBehaviours.DoubleClick;
            else if (nm == "Long Press") return InputBehaviours.LongPress;
            else if (nm == "Long Start") return InputBehaviours.LongStart;
            else if (nm == "Paddles") return InputBehaviours.Paddles;
            else return InputBehaviours.Unknown;
        }

        public string getControlTypeName()
        {
            return getControlTypeName(ControlType);
        }
        public string getInputBehaviourName()
        {
            return getInputBehaviourName(InputBehaviour);
        }

        /// <summary>
        /// ["A","B","A"] has two distinct codes and gives true, while ["A","A","A"] and
        /// ["A","B","C"] give false.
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
        /// ["X","X","Y"] returns "Y", and ["X","X"] falls back to Feedbacks[1], "X". With fewer
        /// than two entries and no difference, the index is out of range.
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
        /// Reads Feedbacks[inx + 1], so a TwoState control needs at least three feedback entries.
        /// </summary>
        public bool isFeedbackDeactive(string code)
        {
            // For types other than OneState and TwoState, cnt is 0, so the loop is skipped and
            // code is compared directly with Feedbacks[0].
            int cnt = getCommandStateCount();
            for (int inx = 0; inx < cnt; inx++)
            {
                // With "D0;D254" and Feedbacks ["a","b","a"], code "D254" matches state 1, so
                // Feedbacks[0] is compared with Feedbacks[2] and the result is true. When both
                // codes are equal, state 0 wins.
                if (code == getCommandCode(inx))
                    return Feedbacks[0] == Feedbacks[inx + 1];
            }
            // When no command code matches, the code itself is treated as a feedback value.
            return Feedbacks[0] == code;
        }

        /// <summary>
        /// OutputColor is deep-copied and Feedbacks is copied into a new list. The other members
        /// take the source values directly.
        /// </summary>
        public bool copyFrom(UICnfUserInputDeviceControl src)
        {
            // ControlRegion and InputInstance end up shared with the source object.
            ControlRegion = src.ControlRegion;
            ControlType = src.ControlType;
            // Strings are immutable, so sharing the command string ties nothing to the source.
            ControlCommand = src.ControlCommand;
            InputInstance = src.InputInstance;
            InputBehaviour = src.InputBehaviour;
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
        /// Only OneState and TwoState have command states here; every other type returns 0.
        /// </summary>
        public int getCommandStateCount()
        {
            // Dimmer and the other types report 0 here, so isFeedbackDeactive only takes its
            // fallback path for them.
            if (ControlType == ControlTypes.OneState)
                return 1;
            else if (ControlType == ControlTypes.TwoState)
                return 2;
            return 0;
        }
        public string getCommandCode(int inx)
        {
            // For OneState the index is ignored, and any inx returns the whole string.
            if (ControlType == ControlTypes.OneState)
                return ControlCommand;
            else if (ControlType == ControlTypes.TwoState)
            {
                // For example, "D0;D254" gives "D0" for state 0 and "D254" for state 1. An index
                // out of range yields an empty string.
                String[] cds = ControlCommand.Split(new char[] { ';' });
                if (inx < cds.Length && inx >= 0)
                    return cds[inx];
            }
            return "";
        }
        public virtual void saveToStream(StreamWriter otBuf)
        {
            // Keys are written in the order type, command, instance, behaviour, colours, feedback,
            // and the loader finds each one by name.
            SerializeSaver.saveToStream(otBuf, "ControlType", getControlTypeName(), true);
            SerializeSaver.saveToStream(otBuf, "ControlCommand", ControlCommand, true);
            // When there is no instance the key is omitted. On load this resolves an empty UUID.
            if (InputInstance != null)
                SerializeSaver.saveToStream(otBuf, "InputInstance", InputInstance.getUUID(), true);
            SerializeSaver.saveToStream(otBuf, "InputBehaviour", getInputBehaviourName(), true);
            // Colours are numbered from 0 with no gaps, and the loader reads up to 500 of them.
            for (int inx = 0; inx < OutputColor.Count; inx++)
            {
                SerializeSaver.saveToStream(otBuf, "OutputColor_" + inx.ToString(), OutputColor[inx].serializeSave(), true);
            }
            // Feedback is written as an array of values, which the loader reads back through
            // tFb.values.
            SerializeSaver.saveToStream(otBuf, "Feedback", Feedbacks.ToArray(), true);

        }
        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, SerialTokens tks)
        {
            // A missing ControlType gives "", which maps to Default.
            ControlType = getControlTypeByName(tks.getSubTokenStringByName("ControlType", ""));
            // A missing command becomes "", so getCommandCode then yields "" for every state.
            ControlCommand = tks.getSubTokenStringByName("ControlCommand", "");
            // The lookup result is stored without a null check.
            InputInstance = cnfFile.getCachedInstanceByUUID(tks.getSubTokenStringByName("InputInstance", ""));
            // A missing behaviour gives "", which maps to Unknown, unlike the region control,
            // which falls back to "Press Down".
            InputBehaviour = getInputBehaviourByName(tks.getSubTokenStringByName("InputBehaviour", ""));
            OutputColor.Clear();
            for (int inx = 0; inx < 500; inx++)
            {
                SerialTokens outTk = tks.findSubTokenByName("OutputColor_" + inx.ToString());
                if (outTk == null) break;
                DALI209ColorOutputState o = new DALI209ColorOutputState();
                // Each colour is rebuilt from the single value of its own token.
                o.deserializeSave(outTk.value);
                OutputColor.Add(o);
            }
            SerialTokens tFb = tks.findSubTokenByName("Feedback");
            // The list is cleared even when the key is absent, which leaves it empty, and
            // getActiveFeedback then needs entries it no longer has.
            Feedbacks.Clear();
            if (tFb != null)
                Feedbacks.AddRange(tFb.values);

        }
    }
}
