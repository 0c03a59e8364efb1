/*
 * Describes one UI control element that links input instances to commands, feedback states,
 * regions and sunrise/sunset times, and converts its two enums to and from display names. The base
 * class holds the shared fields and name tables. The circadian subclass adds list editing that can
 * keep ControlCommand as long as InputInstance, feedback queries that compare against
 * Feedbacks[0], and the save/load pair. Saving writes instances as UUIDs and regions as indexes
 * into the owner's region list. Loading resolves them back and drops any that no longer resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using mivanor.jalrevo.dali.objs;
using System.IO;
using mivanor.jalrevo.util;
namespace mivanor.jalrevo.dali.config
{
    /// <summary>
    /// 定义用户在UI上根据自己的意愿布置的控制元素。一个控制元素只布置一个输入反馈。而输入人一个或者多个输入实例。
    /// 如果你具备一个多控制类型的控制元素，那么把它拆开吧
    /// </summary>
    public class UICnfUserInputControls
    {
        /// <summary>
        /// 控制器启用标志，为真表示控制启用。否则反之。
        /// </summary>
        public bool Enabled = true;
        /** 网关运行控制面板 */
        public bool RunInGateway = false;
        /** 使用应用控制器 */
        public bool UseApplicationController;
        /// <summary>
        /// 控制元素的种类
        /// </summary>
        public enum ControlTypes
        {
            /// <summary>
            /// In the shown save these numbers are never written; ControlType is stored as its
            /// display name, so the name table, not these values, decides the saved form.
            /// </summary>
            OneState = 0,
            TwoState,
            Dimmer,
            SmartLight,
            Motion,
            MotionLight,
            Commands,
            Default = -1,
        };
        /// <summary>
        /// 根据我的名字找名字找对象
        /// </summary>
        /// <param name="nm"></param>
        /// <returns></returns>
        public static ControlTypes getControlTypeByName(String nm)
        {
            // Matching is exact and case-sensitive, and any other text gives Default. This is the
            // inverse of getControlTypeName, and "Default" maps back to Default through the
            // fallback, so every value survives a save and load.
            if (nm == "One State Control") return ControlTypes.OneState;
            if (nm == "Two States Control") return ControlTypes.TwoState;
            if (nm == "Dimmer") return ControlTypes.Dimmer;
            if (nm == "Smart Light") return ControlTypes.SmartLight;
            if (nm == "Motion Control") return ControlTypes.Motion;
            if (nm == "Motion Light") return ControlTypes.MotionLight;
            if (nm == "Commands") return ControlTypes.Commands;
            return ControlTypes.Default;
        }
        /// <summary>
        /// 根据我的名字找名字找对象
        /// </summary>
        /// <param name="nm"></param>
        /// <returns></returns>
        public static String getControlTypeName(ControlTypes nm)
        {
            // These strings must match those in getControlTypeByName letter for letter, or a saved
            // type loads as Default.
            if (nm == ControlTypes.OneState ) return "One State Control";
            if (nm == ControlTypes.TwoState ) return "Two States Control";
            if (nm == ControlTypes.Dimmer ) return "Dimmer";
            if (nm == ControlTypes.SmartLight ) return "Smart Light";
            if (nm == ControlTypes.Motion ) return "Motion Control";
            if (nm == ControlTypes.MotionLight) return "Motion Light";
            if (nm == ControlTypes.Commands ) return "Commands";
            return "Default";
        }
        /// <summary>
        /// 获得控制插件的名称。
        /// </summary>
        /// <returns></returns>
        public String getControlTypeName()
        {
            return getControlTypeName(ControlType);
        }
        /// <summary>
        /// 当前控制元素的类型。用于指定后续的参数如何被UI来进行解释和控制器参数初始化
        /// </summary>
        public ControlTypes ControlType = ControlTypes.MotionLight;
        /// <summary>
        /// 当前的输入的定时参数，这个参数和按钮本身的特性相关联。不同的按钮需要调整不同的参数
        /// 参考语法：BTN:400mS,800mS,400mS,120S;
        /// 长按阈值时间（mS缺省800mS），多击阈值时间（mS缺省400mS），超时时间（mS缺省120S）
        /// 长按模式，检测是否超过长按阈值时间：既可以只检测长按开始指令，也可以检测完整按键对
        /// </summary>
        public String InputTiming = "BTN:400mS,800mS,400mS,120S;";
        /// <summary>
        /// 输入行为的描述，定义本控制项采用的输入行为
        /// 帧入开关量，单按钮定时开关，两按钮开关，四按钮控制单元输出，
        /// </summary>
        public enum InputBehaviours
        {
            /// <summary>
            /// Behaviours are also saved by display name, so these numbers do not appear in the
            /// stream.
            /// </summary>
            PressDown = 0,
            PressRelease,
            ShortClick,
            DoubleClick,
            LongPress,
            LongStart,
            Paddles,
            AlongCCT,
            Unknown = -1,
        };

        /// <summary>
        /// 触发条件的优化表达方式
        /// </summary>
        public InputBehaviours InputBehaviour;
        /// <summary>
        /// 根据名字返回输入模式ID
        /// </summary>
        /// <param name="nm"></param>
        /// <returns></returns>
        public static InputBehaviours getInputBehaviourByName(String nm)
        {
            // Unmatched text, including a misspelling, gives Unknown, and "Unknown" maps back to
            // Unknown the same way.
            if (nm == "Press Down") return InputBehaviours.PressDown;
            if (nm == "Press Release") return InputBehaviours.PressRelease;
            if (nm == "Short Click") return InputBehaviours.ShortClick;
            if (nm == "Double Click") return InputBehaviours.DoubleClick;
            if (nm == "Long Press") return InputBehaviours.LongPress;
            if (nm == "Long Start") return InputBehaviours.LongStart;
            if (nm == "Paddles") return InputBehaviours.Paddles;
            if (nm == "Along CCT") return InputBehaviours.AlongCCT;
            return InputBehaviours.Unknown;
        }
        /// <summary>
        /// 获得控制插件的输入触发方式的优化名称。
        /// </summary>
        /// <returns></returns>
        public String getInputBehaviourName()
        {
            return getInputBehaviourName(InputBehaviour);
        }
        /// <summary>
        /// 获得输入触发的优化名称。
        /// </summary>
        /// <param name="nm"></param>
        /// <returns></returns>
        public static String getInputBehaviourName(InputBehaviours nm)
        {
            // Keep these strings identical to those in getInputBehaviourByName so the name
            // round-trips.
            if (nm == InputBehaviours.PressDown) return "Press Down";
            if (nm == InputBehaviours.PressRelease) return "Press Release";
            if (nm == InputBehaviours.ShortClick) return "Short Click";
            if (nm == InputBehaviours.DoubleClick) return "Double Click";
            if (nm == InputBehaviours.LongPress) return "Long Press";
            if (nm == InputBehaviours.LongStart) return "Long Start";
            if (nm == InputBehaviours.Paddles) return "Paddles";
            if (nm == InputBehaviours.AlongCCT) return "Along CCT";
            return "Unknown";
        }


        /// <summary>
        /// 控制的附加操作参数(使用字符串表达指定，由具体的控制器定义)，一个控制插件具有多个参数项。
        /// </summary>
        public List<String> ControlAdditionParameters = new List<String>();
        /// <summary>
        /// 控制命令(被控制单元的命令),一个控制插件对应的命令只有一个。不同的状态变化对应不同的状态编号
        /// </summary>
        public List<String> ControlCommand = new List<String>();
        /// <summary>
        /// 输入对象是可以是一个以上的对象。这意味着一个控制界面可以有多个输入源集体控制
        /// </summary>
        public List<DALI103InputInstance> InputInstance = new List<DALI103InputInstance>();
        /// <summary>
        ///  控制反馈的状态。一个辅助控制的反馈State及指定状态是不同的，一个辅助控制指定状态的选择跟state被选中状态也不同
        ///  反馈是传感器触发的，状态指定是可以用外部命令触发的
        ///  反馈部件同时只能反馈一个状态。而状态本身则表达了一个输出的状态的集合
        /// </summary>
        public List<String> Feedbacks = new List<String>();
        /// <summary>
        /// 获得当前反馈的数量。
        /// </summary>
        /// <returns></returns>
        public int getFeedbackCounter()
        {
            // Counts distinct values: an entry counts only if no equal entry follows it, so each
            // value is counted once, at its last occurrence. For ["Off","On","Off"], i=0 adds 1
            // and then removes it for the later "Off", while i=1 and i=2 each add 1, giving 2. The
            // cost grows with the square of the list length.
            int cnt = 0;
            for (int i = 0; i < Feedbacks.Count; i++)
            {
                cnt++;
                for (int j = i + 1; j < Feedbacks.Count; j++)
                {
                    if (Feedbacks[i].Equals(Feedbacks[j]))
                    {
                        cnt--;
                        break;
                    }
                }
            }
            return cnt;
        }
        /// <summary>
        /// 每一个指令的输入对象绑定的反馈输出和状态控制的状态对象。
        /// </summary>
        public List<int> ControlCommandStateNumber = new List<int>();
        /// <summary>
        /// 保留的附加变量
        /// </summary>
        public List<int> ReservedAdditionVars = new List<int>();
    }
    /// <summary>
    /// 两档遥控器控制，昼夜平滑过渡的控制选项。每一个遥控器可以控制一个或者多个分区对象的 不同灯组。
    /// </summary>
    public class UICnfAdvCtrl_CircadianLighting : UICnfUserInputControls
    {
        /// <summary>
        /// 添加一个指定的输入设备的里弄实例。如果已经存在就不再插入
        /// </summary>
        /// <param name="inst"></param>
        /// <param name="syncPairCMDS"></param>
        public int addInputInstance (DALI103InputInstance inst, bool syncPairCMDS)
        {
            // An instance already in the list is not added again; its existing index is returned.
            // IndexOf compares with Equals.
            int instid = InputInstance.IndexOf(inst);
            if (instid < 0)
            {
                InputInstance.Add(inst);
                instid = InputInstance.Count - 1;
            }
            if (syncPairCMDS == true)
            {
                // The resize runs even when the instance already existed. It trims or pads
                // ControlCommand until its count equals InputInstance's, pairing command i with
                // instance i. With two instances and one command, adding a third pads two "D254"
                // entries.
                while (ControlCommand.Count > InputInstance.Count)
                {
                    ControlCommand.RemoveAt(ControlCommand.Count - 1);
                }
                while (ControlCommand.Count < InputInstance.Count)
                {
                    ControlCommand.Add("D254");
                }
            }
            return instid;
        }

        /// <summary>
        /// 移除一个可控对象
        /// </summary>
        /// <param name="inst"></param>
        /// <param name="syncPairCMDS"></param>
        public int removeInputInstance (DALI103InputInstance inst, bool syncPairCMDS)
        {
            int instid = InputInstance.IndexOf(inst);
            // An instance that is not found gives -1 and leaves both lists untouched, even when
            // syncPairCMDS is true.
            if (instid < 0) return instid;

            InputInstance.RemoveAt(instid);
            if (syncPairCMDS == true)
            {
                if (instid < ControlCommand.Count)
                {
                    // The command at the same index is removed so later commands shift down with
                    // their instances, and the loops below then correct any count mismatch.
                    // Removing B from [A,B,C] with commands [c0,c1,c2] leaves [A,C] and [c0,c2].
                    ControlCommand.RemoveAt(instid);
                }
                while (ControlCommand.Count > InputInstance.Count)
                {
                    ControlCommand.RemoveAt(ControlCommand.Count - 1);
                }
                while (ControlCommand.Count < InputInstance.Count)
                {
                    ControlCommand.Add("D254");
                }
            }
            return instid;
        }

        /// <summary>
        /// 是否为Binary类型的device
        /// </summary>
        /// <returns></returns>
        public bool isFeedbackOnlyTwoStates ()
        {
            // Two or fewer entries, including none, count as two-state. Otherwise the result is
            // true only for exactly two distinct values: ["Off","On","On","Off"] gives true, while
            // ["Off","On","Dim"] gives false.
            if (Feedbacks.Count <= 2) return true;
            List<String> rsts = new List<string>();
            for (int i = 0; i < Feedbacks.Count; i++)
            {
                if (rsts.Contains(Feedbacks[i]) == false)
                {
                    rsts.Add(Feedbacks[i]);
                }
            }
            if (rsts.Count == 2) return true;
            return false;
        }
        /// <summary>
        /// 获得激活的状态
        /// </summary>
        /// <returns></returns>
        public String getActiveFeedback()
        {
            // Returns the first entry that differs from Feedbacks[0]; for ["Off","Off","On"] that
            // is "On". When all entries are equal it falls back to Feedbacks[1], so the list needs
            // at least two entries.
            for (int i = 1; i < Feedbacks.Count; i++)
            {
                if (Feedbacks[0] != Feedbacks[i]) return Feedbacks[i];
            }
            return Feedbacks[1];
        }
        /// <summary>
        /// 检查反馈列表中是否有非激活状态的反馈。非激活状态是从command中命名的动作集合中获得的序列组合。
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public bool isFeedbackDeactive(String code)
        {
            // Feedbacks runs one position ahead of ControlCommand: command i pairs with
            // Feedbacks[i+1], and Feedbacks[0] is the reference. The first command whose code
            // matches decides the result. With commands ["X","Y"] and Feedbacks
            // ["Off","On","Off"], "Y" compares Feedbacks[2] with "Off" and gives true.
            int cnt = getCommandStateCount();
            for (int i = 0; i < cnt; i++)
            {
                if (code == getCommandCode(i))
                    return Feedbacks[0] == Feedbacks[i + 1];
            }
            // When no command code matches, the code itself is compared with Feedbacks[0].
            return Feedbacks[0] == code;
        }
        /// <summary>
        /// 获得指令的数量，因为指令的数量是按照输入时机的动作才进行的。部位激活状态的才拥有合适的索引。指示拥有未激活状态指示和激活状态指示。
        /// </summary>
        /// <returns></returns>
        public int getCommandStateCount()
        {
            return ControlCommand.Count;
        }
        /// <summary>
        /// 获得指定的状态的命令
        /// </summary>
        /// <param name="inx"></param>
        /// <returns></returns>
        public String getCommandCode(int inx)
        {
            // An index at or past the end gives "" instead of throwing.
            if (ControlCommand.Count <= inx) return "";
            return ControlCommand[inx];
        }
        /// <summary>
        /// 可能存在子类，必须验证成功。调用过程中叠加相应的子类内容
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="otBuf"></param>
        public virtual void saveToStream(UIConfiguration owner, StreamWriter otBuf)
        {
            // Booleans are written as "TRUE"/"FALSE", and the loader checks for the exact text
            // "TRUE".
            SerializeSaver.saveToStream(otBuf, "Enabled", (this.Enabled ? "TRUE" : "FALSE"), true);
            SerializeSaver.saveToStream(otBuf, "RunInGateway", (this.RunInGateway ? "TRUE" : "FALSE"), true);
            SerializeSaver.saveToStream(otBuf, "ControlType", this.getControlTypeName(), true);
            SerializeSaver.saveToStream(otBuf, "ControlCommand", ControlCommand.ToArray(), true);
            {
                // Instances are stored by UUID; null slots are skipped, so the saved list can be
                // shorter than InputInstance.
                List<String> rtm = new List<String>();
                for (int i = 0; i < InputInstance.Count; i++)
                {
                    if (InputInstance[i] != null)
                    {
                        rtm.Add(InputInstance[i].getUUID());
                    }
                }
                SerializeSaver.saveToStream(otBuf, "InputInstance", rtm.ToArray(), true);
            }
            SerializeSaver.saveToStream(otBuf, "InputBehaviour", this.getInputBehaviourName(), true);
            SerializeSaver.saveToStream(otBuf, "InputTiming", this.InputTiming, true);
            SerializeSaver.saveToStream(otBuf, "CtrlAddParas", this.ControlAdditionParameters.ToArray(), true);
            SerializeSaver.saveToStream(otBuf, "Feedback", this.Feedbacks.ToArray(), true);
            {
                List<int> rtm = new List<int>();
                // Each region is stored as its index in owner.Regions, and regions not found there
                // are dropped. On load the indexes are resolved against uiF.Regions, so both lists
                // must hold the regions in the same order.
                for (int i = 0; i < ControlRegions.Count; i++)
                {
                    int fnd = owner.Regions.IndexOf(ControlRegions[i]);
                    if (fnd != -1)
                    {
                        rtm.Add(fnd);
                    }
                }
                SerializeSaver.saveToStream(otBuf, "ControlRegions", rtm.ToArray(), true);
            }
            SerializeSaver.saveToStream(otBuf, "SunriseSunset", SunriseSunsetTime.ToArray(), false);
        }

        /// <summary>
        /// 从流读取对象。另外，应该有两个子类。继续从流中读取相应的操作。
        /// </summary>
        /// <param name="cnfFile"></param>
        /// <param name="uiF"></param>
        /// <param name="tks"></param>
        public virtual void loadFromTokenStream(MivanorConfiguration cnfFile, UIConfiguration uiF, SerialTokens tks)
        {
            // A missing key reads as "FALSE", so an element loaded without Enabled is disabled,
            // while a newly created one starts enabled.
            Enabled = tks.getSubTokenStringByName("Enabled", "FALSE") == "TRUE";
            RunInGateway = tks.getSubTokenStringByName("RunInGateway", "FALSE") == "TRUE";
            // A missing ControlType reads as "", which maps to Default.
            ControlType = UICnfUserInputControls.getControlTypeByName(tks.getSubTokenStringByName("ControlType", ""));
            ControlCommand.Clear();
            ControlCommand.AddRange(tks.getSubTokenStringArrayByName("ControlCommand"));
            SerialTokens sts;

            // Each UUID is looked up in the configuration's instance cache; ones it returns null
            // for are dropped, so InputInstance can come back shorter than ControlCommand.
            String[] instids = tks.getSubTokenStringArrayByName("InputInstance");
            InputInstance.Clear();
            for (int i = 0; i < instids.Length; i++)
            {
                DALI103InputInstance inst = cnfFile.getCachedInstanceByUUID(instids[i]);
                if (inst != null) InputInstance.Add(inst);
            }
            // A missing behaviour defaults to "Press Down", and an unknown name gives Unknown.
            InputBehaviour = UICnfUserInputControls.getInputBehaviourByName(tks.getSubTokenStringByName("InputBehaviour", "Press Down"));
            InputTiming = tks.getSubTokenStringByName("InputTiming", "BTN:400mS,800mS,400mS,120S;");
            ControlAdditionParameters.Clear();
            ControlAdditionParameters.AddRange(tks.getSubTokenStringArrayByName("CtrlAddParas"));
            sts = tks.findSubTokenByName("Feedback");
            Feedbacks.Clear();
            // Feedback values are copied as raw token strings; without the key the list stays
            // empty.
            if (sts != null)
                Feedbacks.AddRange(sts.values);

            sts = tks.findSubTokenByName("ControlRegions");
            ControlRegions.Clear();
            if (sts != null)
            {
                for (int i = 0; i < sts.values.Count; i++)
                {
                    int vc;
                    // Non-numeric or out-of-range indexes are skipped. With three regions, stored
                    // [0,5,2] restores regions 0 and 2.
                    if (Int32.TryParse(sts.values[i], out vc))
                        if (vc >= 0 && vc < uiF.Regions.Count)
                        {
                            ControlRegions.Add(uiF.Regions[vc]);
                        }
                }
            }

            sts = tks.findSubTokenByName("SunriseSunset");
            SunriseSunsetTime.Clear();
            if (sts != null)
            {
                for (int i = 0; i < sts.values.Count; i++)
                {
                    int vc;
                    // Entries that do not parse as int are skipped, so the list keeps only the
                    // valid numbers, in order.
                    if (Int32.TryParse(sts.values[i], out vc))
                        SunriseSunsetTime.Add(vc);
                }
            }
        }
        /// <summary>
        /// 控制的分区对象
        /// </summary>
        public List<UICnfRegion> ControlRegions = new List<UICnfRegion>();
        /// <summary>
        /// 日出日落模式下，日出到日落的时间。
        /// </summary>
        public List<int> SunriseSunsetTime = new List<int>();
    }
}
