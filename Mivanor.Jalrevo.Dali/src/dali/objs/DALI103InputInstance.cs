/*
 * Models one input instance of a DALI device-type-103 input device: its addressing, status bits,
 * group and event settings, per-type timers, feedback settings, raw value and the descriptors used
 * to decode generic measurements. The owning DALI103Inputs device, its channel and its gateway
 * supply the parts of the dotted identifier built by getUUID. saveToStream writes named entries
 * through SerializeSaver and ends with an End line, and loadFromTokenStream reads the same names
 * back from SerialTokens, so array entries must keep one order on both sides. The decoding methods
 * read Resolution, GeneralMagnitude and GeneralMeasureValueSigned, so those must be set before
 * decoding, and static tables map type, unit, quantity and feature codes to display names.
 */
using mivanor.jalrevo.util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace mivanor.jalrevo.dali.objs
{ /// <summary>
  /// Representing a Device-Type 103 input instance
  /// which have the similar usages like device input
  /// instance
  /// </summary>
    public class DALI103InputInstance
    {
        /// <summary>
        /// LORBETOR4E-?? 2024.08.23.bug-fix22-0-64：因为码表不是DALI103核心命令
        /// 冲突中能获取，且，数据中读到的码表可能不是出厂码表。所以不可能
        /// 每次都从默认码表进行转换。必须在主动读码表定义的时候，才能对码
        /// 表定义进行下载。而读值的时候Instance的码表定义可能就是错的，所
        /// 以在读码表的时候会对lasteventvalue进行转换
        ///
        /// 新增：因为有了码表之后，转换辨识条件的数据类型也需要随之变动，
        /// /因为byte数据无法表达浮点数。
        /// </summary>
        public bool hasdownloaded = false;
        /// <summary>
        /// Stores the owner and the instance number. Numbers 0 to 31 point Feedback at that
        /// instance. Any other number, negatives included, is replaced by DALIINST_ALLINST and
        /// points Feedback at all instances. Unlike sequenceAsIndividual, an in-range number is
        /// stored here without the DALIINST_TO_INST offset.
        /// </summary>
        public DALI103InputInstance(DALI103Inputs owner, int instNo) {
            OwnerDevice = owner;
            InstanceSequence = instNo;
            if (InstanceSequence >= 0 && InstanceSequence < 32)
                Feedback.asToInstance(InstanceSequence);
            else {
                InstanceSequence = DALI103GenericInputsCtrl.DALIINST_ALLINST;
                Feedback.asToAllInstance();
            }
        }
        /// <summary>
        /// 获取真实的输入值，即Value经过Resolution剔除无效低位数据之后的值
        /// long是保守估计
        /// </summary>
        /// <returns></returns>
        public long getInputValue() {
            //码表无效分辨率的数据需要排除
            long mask = -1;
            long vl = (long)Value;
            mask = mask << Resolution;
            // Keeps only the top Resolution bits of the value's 8-, 16-, 24- or 32-bit field,
            // using the smallest field that holds Resolution bits. E.g. Value 0x0300 with
            // Resolution 10 uses the 16-bit field and shifts right by 6, giving 12. Resolution 0
            // gives 0, and a Resolution above 32 skips every branch and returns Value unchanged.
            if (Resolution <= 8)
                vl = (vl & 0x000000FF) >> (8 - Resolution);
            else if (Resolution <= 16)
                vl = (vl & 0x0000FFFF) >> (16 - Resolution);
            else if (Resolution <= 24)
                vl = (vl & 0x00FFFFFF) >> (24 - Resolution);
            else if (Resolution <= 32)
                vl = (vl & 0xFFFFFFFF) >> (32 - Resolution);
            return vl;
        }
        /// <summary>
        /// 修改当前资料具体指向到哪个instance的某个数值
        /// </summary>
        /// <param name="insno"></param>
        public void sequenceAsIndividual(int insno) {
            // InstanceSequence then holds the DALIINST_TO_INST base plus the number, so one int
            // records both the addressing kind and the index, while Feedback gets the plain
            // number.
            InstanceSequence = DALI103GenericInputsCtrl.DALIINST_TO_INST + insno;
            Feedback.asToInstance(insno);
        }
        /// <summary>
        /// 修改当前资料到instance all的数值
        /// </summary>
        public void sequenceAsAllInstance() {
            // The all-instance code is stored without any number added, so no index survives this
            // call.
            InstanceSequence = DALI103GenericInputsCtrl.DALIINST_ALLINST;
            Feedback.asToAllInstance();
        }
        /// <summary>
        /// 修改资料到Instance Group
        /// </summary>
        /// <param name="insno"></param>
        public void sequenceAsInstanceGroup(int insno) {
            // Same encoding as the individual case, with the DALIINST_TO_INSTGROUP base, so a
            // group number and an instance number stay distinct in InstanceSequence.
            InstanceSequence = DALI103GenericInputsCtrl.DALIINST_TO_INSTGROUP + insno;
            Feedback.asToInstanceGroup(insno);
        }
        /// <summary>
        /// 修改资料到Instance Type
        /// </summary>
        /// <param name="insno"></param>
        public void sequenceAsInstanceType(int insno) {
            // Uses the DALIINST_TO_INSTTYPE base; Feedback is pointed at the type number itself.
            InstanceSequence = DALI103GenericInputsCtrl.DALIINST_TO_INSTTYPE + insno;
            Feedback.asToInstanceType(insno);
        }
        /// <summary>
        /// 获取这个instance的UUID，主要是用来区分instance
        /// </summary>
        /// <returns></returns>
        public string getUUID() {
            //当同一个instance被同时绑定到instance all和具体的instance里面
            //的时候，两个instance的uuid是一致的，所以我们需要把DALIINST_ALLINST
            //从uuid当中剔除，在外部读取输入值的时候要自动选择适当的instance
            //让外界觉得这些绑定到instanc all的都一直是绑定在具体的instance
            //当中没什么区别
            if (OwnerDevice == null)
                return InstanceSequence.ToString();
            else if (OwnerDevice.OwnerChannel == null)
                return OwnerDevice.ShortAddress.Address.ToString() + "." + InstanceSequence.ToString();
            else if (OwnerDevice.OwnerChannel.OwnerGateway == null)
                return OwnerDevice.OwnerChannel.ChannelID.ToString() + "." + OwnerDevice.ShortAddress.Address.ToString() + "." + InstanceSequence.ToString();
            else
                return OwnerDevice.OwnerChannel.OwnerGateway.GWYSequence.ToString() + "." + OwnerDevice.OwnerChannel.ChannelID.ToString() + "." + OwnerDevice.ShortAddress.Address.ToString() + "." + InstanceSequence.ToString();
        }
        /// <summary>
        /// 检查这个instance是否支持某种功能
        /// </summary>
        /// <param name="ft"></param>
        /// <returns></returns>
        public bool hasFeature(ushort ft) {
            // Linear search over Features. The default empty array makes every code report false
            // until features are loaded.
            return Features.Contains(ft);
        }
        /// <summary>
        /// 这个instance是否激活
        /// </summary>
        /// <returns></returns>
        public bool isEnabled() {
            // Bit 0x02 of Status is the enabled flag, and bit 0x01, tested by isInstanceError, is
            // the error flag.
            return (Status & 0x02) != 0;
        }
        /// <summary>
        /// 这个instance是否存在错误
        /// </summary>
        /// <returns></returns>
        public bool isInstanceError() {
            return (Status & 0x01) != 0;
        }
        /// <summary>
        /// 设置这个instance是否激活
        /// </summary>
        /// <param name="en"></param>
        public void setEnabled(bool en) {
            // Masking with 0xFD clears the enable bit before it is set from en. The mask also
            // drops any Status bits above the low byte, so disabling Status 0x0103 leaves 0x0001.
            Status = (ushort)(Status & 0xFD);
            Status = (ushort)(Status | (ushort)(en ? 0x02 : 0x00));
        }
        /// <summary>
        /// 确认反馈型的instance是否支持在什么地方反馈
        /// </summary>
        /// <returns></returns>
        public bool isFeedbackSupportVisual() {
            // Feedback.Capability is a bit set: 0x01 visual here, then 0x02 brightness, 0x04
            // color, 0x08 audio, 0x10 pitch and 0x20 volume in the methods that follow.
            return (Feedback.Capability & 0x01) != 0;
        }

        public bool isFeedbackSupportBrightness() {
            return (Feedback.Capability & 0x02) != 0;
        }

        public bool isFeedbackSupportColor() {
            return (Feedback.Capability & 0x04) != 0;
        }

        public bool isFeedbackSupportAudio() {
            return (Feedback.Capability & 0x08) != 0;
        }

        public bool isFeedbackSupportPitch() {
            return (Feedback.Capability & 0x10) != 0;
        }

        public bool isFeedbackSupportVolume() {
            return (Feedback.Capability & 0x20) != 0;
        }
        /// <summary>
        /// 查询Occupancy InstanceType是否支持Range功能
        /// </summary>
        /// <returns></returns>
        public bool isOccupancySupportRange() {
            // Bit 0x10 of OccupancyCapability marks range support and bit 0x20, tested next, marks
            // sensitivity support. The same value is saved and loaded as the fifth OccupancyVALS
            // entry.
            return (OccupancyCapability & 0x10) != 0;
        }
        /// <summary>
        /// 查询Occupancy InstanceType是否支持Sensitive功能
        /// </summary>
        /// <returns></returns>
        public bool isOccupancySupportSensitive() {
            return (OccupancyCapability & 0x20) != 0;
        }

        /// <summary>
        /// 导出instance数据到
        /// </summary>
        /// <param name="otBuf"></param>
        public void saveToStream(StreamWriter otBuf) {
            // Each entry is written by name. Grouped settings go out as string arrays whose
            // positions loadFromTokenStream reads back by index, so entries have to keep their
            // places in each array.
            SerializeSaver.saveToStream(otBuf, "DisplayName", DisplayName);
            SerializeSaver.saveToStream(otBuf, "InstanceSequence", InstanceSequence.ToString());
            SerializeSaver.saveToStream(otBuf, "Status", Status.ToString());
            SerializeSaver.saveToStream(otBuf, "Priority", Priority.ToString());
            // Group order is primary, Group1, Group2, which the loader accepts only when all three
            // are present.
            SerializeSaver.saveToStream(otBuf, "Groups", new string[] { PrimaryGroup.ToString(), Group1.ToString(), Group2.ToString() });
            SerializeSaver.saveToStream(otBuf, "EventScheme", EventScheme.ToString());
            SerializeSaver.saveToStream(otBuf, "EventFilter", EventFilter.ToString());
            SerializeSaver.saveToStream(otBuf, "Type", Type.ToString());
            SerializeSaver.saveToStream(otBuf, "TypeExtVersion", TypeExtVersion.ToString());
            SerializeSaver.saveToStream(otBuf, "Resolution", Resolution.ToString());
            SerializeSaver.saveToStream(otBuf, "Value", Value.ToString());
            // Features are written as decimal strings, giving an empty array when the instance has
            // none.
            List<string> sts = new List<string>();
            sts.Clear();
            foreach (ushort ss in Features)
                sts.Add(ss.ToString());
            SerializeSaver.saveToStream(otBuf, "Features", sts.ToArray());

            // Six push-button timers in this order: short, double, repeat, stuck, minimum double,
            // minimum short.
            SerializeSaver.saveToStream(otBuf, "PushButtonVALS", new string[]{ PushButtonShortTimer.ToString(),
                PushButtonDoubleTimer.ToString(),PushButtonRepeatTimer.ToString(),
                PushButtonStuckTimer.ToString(),PushButtonMinDoubleTimer.ToString(),
                PushButtonMinShortTimer.ToString()});

            // Booleans are written as "1" or "0", and the loader turns any nonzero number back
            // into true.
            SerializeSaver.saveToStream(otBuf, "AbsoluteVALS", new string[]{ AbsoluteDeadTimer.ToString(),
                AbsoluteReportTimer.ToString(),AbsoluteIsSwitch?"1":"0"});

            // Seven entries: three timers, the movement-caching flag, then capability, detect
            // range and sensitivity.
            SerializeSaver.saveToStream(otBuf, "OccupancyVALS", new string[]{ OccupancyDeadTimer.ToString(),
                OccupancyReportTimer.ToString(),OccupancyHoldTimer.ToString(),
                OccupancyCachingMovement?"1":"0",OccupancyCapability.ToString(),
                OccupancyDetectRange.ToString(),OccupancySensitivity.ToString()});

            // Four entries: dead timer, report timer, hysteresis and minimum hysteresis.
            SerializeSaver.saveToStream(otBuf, "LightVALS", new string[]{ LightDeadTimer.ToString(),
                LightReportTimer.ToString(),LightHysteresis.ToString(),
                LightHysteresisMin.ToString() });

            // Capability is written at index 1, and the loader reads it only from ten-element
            // records. ColorCapability is last so that older 8- or 9-element files still load.
            SerializeSaver.saveToStream(otBuf, "FeedbackVALS", new string[]{ Feedback.Activated?"1":"0",
                Feedback.Capability.ToString(),Feedback.Timing.ToString(),
                Feedback.ActiveBrightness.ToString(), Feedback.ActiveColor.ToString(),
                Feedback.InactiveBrightness.ToString(), Feedback.InactiveColor.ToString(),
                Feedback.ActiveVolume.ToString(), Feedback.ActivePitch.ToString(),
                Feedback.ColorCapability.ToString()
            });

            // This line closes the instance's record in the stream after all named entries.
            otBuf.WriteLine("\"End\":\"End\"");
        }
        /// <summary>
        /// 从token流导入instance数据
        /// </summary>
        /// <param name="tks"></param>
        public void loadFromTokenStream(SerialTokens tks) {
            // Scalars are read by name and cast down to the field types. Each array is applied
            // only when it is present, marked as an array and long enough; otherwise the fields
            // keep their current values.
            DisplayName = tks.getSubTokenStringByName("DisplayName");
            InstanceSequence = tks.getSubTokenIntByName("InstanceSequence");
            Status = (ushort)tks.getSubTokenIntByName("Status");
            Priority = (ushort)tks.getSubTokenIntByName("Priority");
            // Fewer than three group entries leaves all three group fields unchanged rather than
            // filling them in part.
            SerialTokens groups = tks.findSubTokenByName("Groups");
            if (groups != null && groups.isArray) {
                if (groups.values.Count >= 3) {
                    // Inside an accepted array, an entry that fails ushort.TryParse sets its field
                    // to 0.
                    ushort.TryParse(groups.values[0], out PrimaryGroup);
                    ushort.TryParse(groups.values[1], out Group1);
                    ushort.TryParse(groups.values[2], out Group2);
                }
            }
            EventScheme = (ushort)tks.getSubTokenIntByName("EventScheme");
            EventFilter = (uint)tks.getSubTokenIntByName("EventFilter");
            Type = (ushort)tks.getSubTokenIntByName("Type");
            TypeExtVersion = (ushort)tks.getSubTokenIntByName("TypeExtVersion");
            Resolution = (ushort)tks.getSubTokenIntByName("Resolution");
            // Value is read as an unsigned 64-bit number so the full stored value survives.
            Value = tks.getSubTokenULongByName("Value");
            SerialTokens feats = tks.findSubTokenByName("Features");
            if (feats != null && feats.isArray) {
                // A stored list replaces Features with a new array of its size, so an empty list
                // clears the features. A missing entry keeps the old array.
                Features = new ushort[feats.values.Count];
                for (int i = 0; i < Features.Length; i++) {
                    ushort.TryParse(feats.values[i], out Features[i]);
                }
            }

            // The six timers are taken only when all six are present, in the order saveToStream
            // writes them.
            SerialTokens tk = tks.findSubTokenByName("PushButtonVALS");
            if (tk != null && tk.isArray) {
                if (tk.values.Count >= 6) {
                    ushort.TryParse(tk.values[0], out PushButtonShortTimer);
                    ushort.TryParse(tk.values[1], out PushButtonDoubleTimer);
                    ushort.TryParse(tk.values[2], out PushButtonRepeatTimer);
                    ushort.TryParse(tk.values[3], out PushButtonStuckTimer);
                    ushort.TryParse(tk.values[4], out PushButtonMinDoubleTimer);
                    ushort.TryParse(tk.values[5], out PushButtonMinShortTimer);
                }
            }

            // Three entries are needed: two timers and the switch flag.
            tk = tks.findSubTokenByName("AbsoluteVALS");
            if (tk != null && tk.isArray) {
                if (tk.values.Count >= 3) {
                    ushort.TryParse(tk.values[0], out AbsoluteDeadTimer);
                    ushort.TryParse(tk.values[1], out AbsoluteReportTimer);
                    ushort iv;
                    // Any nonzero number turns the flag on. Text that does not parse counts as 0,
                    // which turns it off.
                    ushort.TryParse(tk.values[2], out iv);
                    AbsoluteIsSwitch = iv != 0;
                }
            }


            tk = tks.findSubTokenByName("OccupancyVALS");
            if (tk != null && tk.isArray) {
                // All seven occupancy entries are needed; with fewer, none of the occupancy fields
                // change.
                if (tk.values.Count >= 7) {
                    ushort.TryParse(tk.values[0], out OccupancyDeadTimer);
                    ushort.TryParse(tk.values[1], out OccupancyReportTimer);
                    ushort.TryParse(tk.values[2], out OccupancyHoldTimer);
                    ushort iv;
                    ushort.TryParse(tk.values[3], out iv);
                    OccupancyCachingMovement = iv != 0;
                    ushort.TryParse(tk.values[4], out OccupancyCapability);
                    ushort.TryParse(tk.values[5], out OccupancyDetectRange);
                    ushort.TryParse(tk.values[6], out OccupancySensitivity);

                }
            }


            // Four light-sensor entries are needed, matching the four written by saveToStream.
            tk = tks.findSubTokenByName("LightVALS");
            if (tk != null && tk.isArray) {
                if (tk.values.Count >= 4) {
                    ushort.TryParse(tk.values[0], out LightDeadTimer);
                    ushort.TryParse(tk.values[1], out LightReportTimer);
                    ushort.TryParse(tk.values[2], out LightHysteresis);
                    ushort.TryParse(tk.values[3], out LightHysteresisMin);
                }

            }

            tk = tks.findSubTokenByName("FeedbackVALS");
            if (tk != null && tk.isArray) {
                // Eight entries are the minimum accepted. How the list maps onto Feedback fields
                // is left to loadValues.
                if (tk.values.Count >= 8) {
                    Feedback.loadValues(tk.values);
                    // A stored ColorCapability of 0 is read as every color capability bit set (0xFF).
                    if (tk.values.Count >= 9 && Feedback.ColorCapability == 0)
                        Feedback.ColorCapability = 0xFF;
                }
            }
        }
        /// <summary>
        /// 用于显示的instance的名称，在feedback命令里面会直接指向这里
        ///
        /// Deprecated，since DALI-2网关不支持命名instance类型很少且不固定，
        /// 所以只能通过手动描述而不是命令下载的方式来支持instance的名称
        /// </summary>
        public string DisplayName = "";
        /// <summary>
        /// 这个instance在最上层的instance controller类型当中，顺位
        /// 状态instance type，从0--255开始，对于instance group，all，type
        ///也都是一样。
        /// </summary>
        public int InstanceSequence;
        /// <summary>
        /// 这个instance所属于的硬件设备
        /// </summary>
        public DALI103Inputs OwnerDevice;
        /// <summary>
        /// instance的状态表示
        /// </summary>
        public ushort Status;
        /// <summary>
        /// instances的优先级，只对push-button类有效
        /// </summary>
        public ushort Priority;
        /// <summary>
        /// instance的主group地址
        /// 0--0xfffe内的为有效，为0xFFFF则
        /// 不参与任何的instance group
        /// </summary>
        public ushort PrimaryGroup;
        /// <summary>
        /// instance的group，最高支持4个，参考instance_group_no
        /// 主要是用来给网关区分控制单元用，比如楼层1-16灯，1000以
        ///上比如场景控制
        /// 0--0xfffe内的为有效，为0xFFFF则
        /// 不参与任何的instance group
        /// </summary>
        public ushort Group1;
        /// <summary>
        /// instance的group，最高支持4个，参考instance_group_no
        /// 0--0xfffe内的为有效，为0xFFFF则
        /// 不参与任何的instance group
        /// </summary>
        public ushort Group2;
        /// <summary>
        /// instance类型当中的事件模式，影响在什么状态更改
        /// 的时候发送事件
        /// </summary>
        public ushort EventScheme;
        /// <summary>
        /// instance类型当中，事件过滤器，为32bit数据，每一个bit代表一个
        /// 事件是否被触发
        /// </summary>
        public uint EventFilter;
        /// <summary>
        /// Instance类型，有General，push-button，absolute，occupancy，
        /// light-sensor，generic六种。参考instance-type定义
        /// </summary>
        public ushort Type;
        /// <summary>
        /// instance类型定义，的版本号，为255的时候这个instance
        /// 没有定义过任何的值，其他值均会导致数据无法读取等错误
        /// </summary>
        public ushort TypeExtVersion = 255;
        /// <summary>
        /// instance的数值的长度，指的是actual resolution
        /// </summary>
        public ushort Resolution;
        /// <summary>
        ///  instance当前数值，instance的数据有可能会更改
        /// </summary>
        public ulong Value;
        /// <summary>
        /// instance支持的feature列表，最多32个
        /// </summary>
        public ushort[] Features = new ushort[0];
        /// <summary>
        /// instance的反馈模式，这个值有可能会被主动改变
        /// </summary>
        public DALI103Feedback Feedback = new DALI103Feedback();

        /// <summary>
        /// Indicator mode codes numbered 0 to 3.
        /// </summary>
        public static readonly int INDICATOR_TRACK = 0;
        public static readonly int INDICATOR_FLASH = 1;
        public static readonly int INDICATOR_SHORT = 2;
        public static readonly int INDICATOR_FIXED = 3;

        /// <summary>
        /// The enum names types 0 to 4 only, while the name tables below also cover 5, Color
        /// Sensor, and 6, General Sensor.
        /// </summary>
        public enum InstanceType { Generic, PushSwitch, AbsoluteInput, Occupancy, LightSensor };

        /// <summary>
        /// InstanceTypeName and InstanceTypeNo are parallel: the name at index i belongs to the
        /// type number at index i.
        /// </summary>
        public static string[] InstanceTypeName = { "Generic","Push-Switch","Absolute Input","Occupancy","Light Sensor","Color Sensor","General Sensor" };
        public static readonly int[] InstanceTypeNo = { 0, 1, 2, 3, 4, 5, 6 };
        /// <summary>
        /// 获取instance type的显示名称
        /// </summary>
        /// <returns></returns>
        public static string getDeviceTypeDisplayName(int mtype) {
            // Linear lookup of mtype in InstanceTypeNo. Any code outside 0 to 6 returns "Unknown".
            for (int i = 0; i < InstanceTypeNo.Length; i++)
                if (InstanceTypeNo[i] == mtype)
                    return InstanceTypeName[i];
            return "Unknown";
        }
        /// <summary>
        /// instance type 5支持的量度单位数组
        /// </summary>
        public static string[] Type5QuantityNames = {
            "Self-Defined","Time","Frequency","Length/Distance","Force","Weight","Mass","Velocity",
            "Acceleration","Angle/Tilt","Area","Volume","Torque","Voltage","Current","Power","Apparent Power","Reactive Power",
            "Energy","Power Factor","Sound Pressure Level",
            "CCT","CRI","Red Light Intensity","Green Light Intensity","Blue Light Intensity",
            "Temperature","Wet Bulb Temperature","Absolute Humidity","Relative Humidity","Dew Point",
            "Pressure","Flow Rate",
            "SO₂","CO₂","CO","VOC","NOx","N₂O","NH₃ (Ammonia)","O₃ (Ozone)","CI (Chlorine)","CH₄ (Methane)","Acidity (pH)",
            "Particulate Matter PM10","Particulate Matter PM2.5","Index of Air Quality (IAQ)",
            "[RSSI:IBEACON]","[RSSI:EDDYSTONE]","[RSSI:ALTBEACON]",
            "Global Position/Location Longitude","Global Position/Location Latitude","Altitude",
            "Relative Position X","Relative Position Y","Relative Position Z","Wind Speed","Fluid Level","Battery Charge"
        };

        /// <summary>
        /// Type5MeasureUnits and Type5MeasureUnitInShort are parallel, so one
        /// GeneralMeasurementUnit index selects both forms; e.g. index 3 gives hertz and Hz.
        /// </summary>
        public static string[] Type5MeasureUnits = {
            "self-Defined","dimension","second","hertz","metre","kilogram","volt",
            "ampere","kelvin","degree Celsius","degree Fahrenheit","mole",
            "degree (angle)","radian","steradian","newton","pascal","PSI","joule","watt",
            "coulomb","farad","ohm","siemens","weber","tesla","henry","ampere/metre","volt/metre",
            "ampere/hour","watt hour","lumen","lux","candela","candela/square metre",
            "becquerel","gray","sievert","katal","square metre","cubie metre","metre/second",
            "metre/second square","cubie meter/second","kilogram/cubic metre","kilogram/square metre",
            "cubic metre/kilogram","foot","newton metre","decibel","percentage","part per thousand",
            "part per ten thousand","part per million"};

        /// <summary>
        /// Short forms must stay in the same order as Type5MeasureUnits, because both lists are
        /// indexed by the same code.
        /// </summary>
        public static string[] Type5MeasureUnitInShort = {
            "N/A","DM","s","Hz","m","kg","V","A","K","°C","°F","mol", "° (Angle)","rad",
            "sr","N","Pa","lbf/ln²","J","W","C","F","Ω","S","Wb","T","H","A/m",
            "V/m","Ah","Wh","lm","lux","cd","cd/m²","Bq","Gy","Sv","kat","m²",
            "m³","m/s","m/s²","m³/s","kg/m³","kg/m²","m³/kg","ft","Nm","dB","%", "‰","‱","ppm"
        };
        #region 根据码表规范，计算输入值的解析数据

        /// <summary>
        /// 5型通用输入源，用以反馈量度百分之多少的quantity name
        /// </summary>
        public string getGeneralQuantityName() {
            // GeneralQuantityName indexes Type5QuantityNames directly. Because it is a ushort, the
            // lower check always holds, and only the upper bound can lead to "Unknown".
            if (GeneralQuantityName >= 0 && GeneralQuantityName < Type5QuantityNames.Length)
                return Type5QuantityNames[(int)GeneralQuantityName];
            else
                return "Unknown";
        }
        /// <summary>
        /// 5型通用输入源信息，以完全描述方式描述的量度单位
        /// </summary>
        /// <returns></returns>
        public string getGeneralMeasurementUnit() {
            // The same bound check is done against each table, so a code past the end of a table
            // yields "Unknown" rather than an exception.
            if (GeneralMeasurementUnit >= 0 && GeneralMeasurementUnit < Type5MeasureUnits.Length)
                return Type5MeasureUnits[(int)GeneralMeasurementUnit];
            else
                return "Unknown";
        }
        /// <summary>
        /// 5型通用输入源信息，以简短描述方式描述量度单位
        /// </summary>
        /// <returns></returns>
        public string getGeneralMeasurementUnitInShort() {
            if (GeneralMeasurementUnit >= 0 && GeneralMeasurementUnit < Type5MeasureUnitInShort.Length)
                return Type5MeasureUnitInShort[(int)GeneralMeasurementUnit];
            else
                return "Unknown";
        }

        /// <summary>
        /// 5型通用输入源信息，获取当前的量度值
        /// 这儿用的resolution必须是input value的resolution，
        /// 两者指向的也不是一回事
        /// </summary>
        /// <returns></returns>
        public double getGeneralMeasuredValue() {
            if (!GeneralMeasureValueSigned) {
                // Unsigned case: the decoded input is multiplied by 10 raised to GeneralMagnitude
                // minus 127, so magnitude 127 leaves it as is and 125 divides it by 100.
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                return getInputValue() * scale;
            } else {
                // Signed case: the raw value is offset by 2^(Resolution-1) - 1 before scaling.
                // With Resolution 8 the factor is 127, so raw 130 at magnitude 126 gives (130 -
                // 127) x 0.1 = 0.3, and raw 0 gives -12.7.
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                return (getInputValue() - factor) * scale;
            }
        }
        /// <summary>
        /// 5型通用输入源信息，获取建议的小数点数量
        /// </summary>
        /// <returns></returns>
        public string getGeneralsugguestedUnits() {
            // Magnitudes 123 to 126 ask for four down to one decimal places, 127 and above for
            // none. Anything below 123 falls back to four places.
            if (GeneralMagnitude == 123)
                return "0.0000";
            if (GeneralMagnitude == 124)
                return "0.000";
            if (GeneralMagnitude == 125)
                return "0.00";
            if (GeneralMagnitude == 126)
                return "0.0";
            if (GeneralMagnitude >= 127)
                return "0";
            return "0.0000";
        }
        /// <summary>
        /// 最大支持的量度值是否有效
        /// 使用较短的resolution是频繁出现的问题
        /// 这也是码表可变长这个功能的问题所在。
        /// 6.3.8.3的图唯一能说明的问题就是说实际的值不一定是max-measured
        /// 的值确定的长度而已
        /// </summary>
        /// <returns></returns>
        public bool isGeneralMaxMeasuredValueValid() {
            // tflag has all Resolution bits set, and maxMeasured is the stored value shifted right
            // by 32 - Resolution, read as left-aligned in 32 bits. The value counts as valid
            // unless those bits are all ones; e.g. Resolution 12 with 0xFFF00000 gives 0xFFF on
            // both sides, so it is invalid.
            long tflag = (long)Math.Pow(2, Resolution) - 1;
            long maxMeasured = (long)(GeneralMaxMeasuredValue >> (32 - Resolution));
            return tflag != maxMeasured;
        }
        public bool isGeneralMinMeasuredValueValid() {
            // Same all-ones test for the minimum measured value.
            long tflag = (long)Math.Pow(2, Resolution) - 1;
            long minMeasured = (long)(GeneralMinMeasuredValue >> (32 - Resolution));
            return tflag != minMeasured;
        }
        /// <summary>
        /// 5型通用输入源信息，获取最大支持的量度值
        /// 这儿用的resolution是最大支持的resolution
        /// 但值的获取还是原来的resolution.
        /// </summary>
        /// <returns></returns>
        public double getGeneralMaxMeasuredValue() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                // Uses the same left-aligned 32-bit reading as the validity check, then the
                // scaling of getGeneralMeasuredValue.
                return (long)(GeneralMaxMeasuredValue >> (32 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                // Signed branch applies the same 2^(Resolution-1) - 1 offset as the live value, so
                // limits and readings share one scale.
                return ((long)(GeneralMaxMeasuredValue >> (32 - Resolution)) - factor) * scale;
            }
        }
        public double getGeneralMinMeasuredValue() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                // Minimum value is decoded exactly like the maximum.
                return (long)(GeneralMinMeasuredValue >> (32 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                return ((long)(GeneralMinMeasuredValue >> (32 - Resolution)) - factor) * scale;
            }
        }
        public double getGeneralAlarm0Value() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                // Alarm thresholds are left-aligned in 24 bits rather than 32, so they shift right
                // by 24 - Resolution. E.g. Resolution 8 and GeneralAlarm0 0x1E0000 give 0x1E, that
                // is 30, before scaling.
                return (GeneralAlarm0 >> (24 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                // Signed thresholds subtract the same offset as measured values, so they compare
                // directly with getGeneralMeasuredValue.
                return ((GeneralAlarm0 >> (24 - Resolution)) - factor) * scale;
            }
        }

        public double getGeneralAlarm1Value() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                // Alarms 1 to 3 repeat the alarm 0 decoding on their own fields.
                return (GeneralAlarm1 >> (24 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                return ((GeneralAlarm1 >> (24 - Resolution)) - factor) * scale;
            }
        }

        public double getGeneralAlarm2Value() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                return (GeneralAlarm2 >> (24 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                return ((GeneralAlarm2 >> (24 - Resolution)) - factor) * scale;
            }
        }

        public double getGeneralAlarm3Value() {
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                return (GeneralAlarm3 >> (24 - Resolution)) * scale;
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                return ((GeneralAlarm3 >> (24 - Resolution)) - factor) * scale;
            }
        }

        /// <summary>
        /// 获取alainm0hysteresis值，主要是根据码表转换出来
        /// 这儿的hysteresis是，超过beyound，再超过alarm，然后
        /// 再返回alarm，再低于beyound值，才算解除alarm0
        /// 可能长度比默认resolution还长，也就是帮助01234567这
        /// 种情况而已
        /// </summary>
        /// <returns></returns>
        public double getGeneralAlarm0HysteresisValue() {
            double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
            // Hysteresis uses the 24-bit alignment and magnitude scaling, but it never applies the
            // signed offset, whatever GeneralMeasureValueSigned holds.
            return (GeneralAlarmHysteresis0 >> (24 - Resolution)) * scale;
        }

        public double getGeneralAlarm1HysteresisValue() {
            double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
            // Same decoding for the other hysteresis fields.
            return (GeneralAlarmHysteresis1 >> (24 - Resolution)) * scale;
        }

        public double getGeneralAlarm2HysteresisValue() {
            double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
            return (GeneralAlarmHysteresis2 >> (24 - Resolution)) * scale;
        }

        public double getGeneralAlarm3HysteresisValue() {
            double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
            return (GeneralAlarmHysteresis3 >> (24 - Resolution)) * scale;
        }

        /// <summary>
        /// 解析alarm时候
        /// </summary>
        /// <param name="vl"></param>
        /// <returns></returns>
        public long parseGeneralAlarmXValue(double vl) {
            // Reverses the alarm getters: divides by the scale, adds the signed offset when
            // needed, truncates toward zero and left-aligns the result in 24 bits. E.g. unsigned,
            // Resolution 8, magnitude 127, input 3.7 gives 3 shifted left by 16, which is 0x30000.
            if (!GeneralMeasureValueSigned) {
                double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
                return (long)(vl / scale) << (24 - Resolution);
            } else {
                double factor = Math.Pow(2, Resolution - 1) - 1;
                double scale = Math.Pow(10, (int)GeneralMagnitude - 127);
                // The offset is added before truncation, so the fractional part of the combined
                // value is what gets dropped.
                vl = vl / scale + factor;
                return (long)vl << (24 - Resolution);
            }
        }

        public long parseGeneralAlarmXHysteresisValue(double vl) {
            double scale = Math.Pow(10, (int)(GeneralMagnitude - 127));
            // Reverses the hysteresis getters, again without any signed offset.
            return ((long)(vl / scale)) << (24 - Resolution);
        }
        #endregion
        /// <summary>
        /// 获取instance对应FeatureXX的显示名称
        /// </summary>
        /// <returns></returns>
        public static string[] FeatureTypeName = {
            "Feedback","Manual Config"
        };
        /// <summary>
        /// Parallel to FeatureTypeName: code 32 is Feedback and 33 is Manual Config.
        /// </summary>
        public static readonly int[] FeatureTypeNo = {
            32,33
        };
        /// <summary>
        /// Other codes return lowercase "unknown", unlike the "Unknown" of the type lookup.
        /// </summary>
        public static string getFeatureDisplayName(int fno) {
            for (int i = 0; i < FeatureTypeNo.Length; i++)
                if (FeatureTypeNo[i] == fno)
                    return FeatureTypeName[i];
            return "unknown";
        }
        /// <summary>
        /// alarm0,1,2,3的值，值为253代表disabled的alarm
        /// </summary>
        public uint GeneralAlarm0, GeneralAlarm1, GeneralAlarm2, GeneralAlarm3;
        /// <summary>
        /// hysteresis0,1,2,3的值，避免反复进出alarm状态，
        /// 参考onvif-5.2.4.1
        /// </summary>
        public uint GeneralAlarmHysteresis0, GeneralAlarmHysteresis1, GeneralAlarmHysteresis2, GeneralAlarmHysteresis3;
        /// <summary>
        /// 建议数据格式的显示方法
        /// </summary>
        public uint GeneralMagnitude, GeneralMagnitudePhMax, GeneralMagnitudePhMin;
        /// <summary>
        /// 支持的最大的测量数值，注意resolution决定了该数值
        /// 能够被下载的规模大小，因为device端在上传的时候
        /// 是把value的高位补足0进行比较的，所以需要由两个
        /// 条件决定，即resolution的长度以及可下载的byte实际
        /// 数目
        /// </summary>
        public ulong GeneralMaxMeasuredValue, GeneralMinMeasuredValue;
        /// <summary>
        /// 获取推送按键型instance的值
        /// </summary>
        public ushort PushButtonShortTimer, PushButtonDoubleTimer, PushButtonRepeatTimer, PushButtonStuckTimer;
        /// <summary>
        /// These two timers are saved as the fifth and sixth PushButtonVALS entries.
        /// </summary>
        public ushort PushButtonMinDoubleTimer, PushButtonMinShortTimer;
        /// <summary>
        /// Saved together with AbsoluteIsSwitch as the three AbsoluteVALS entries.
        /// </summary>
        public ushort AbsoluteDeadTimer, AbsoluteReportTimer;
        public bool AbsoluteIsSwitch = false;
        /// <summary>
        /// The first three OccupancyVALS entries, in this order.
        /// </summary>
        public ushort OccupancyDeadTimer, OccupancyReportTimer, OccupancyHoldTimer;
        public bool OccupancyCachingMovement = false;
        /// <summary>
        /// The last three OccupancyVALS entries. The capability bits are tested by
        /// isOccupancySupportRange and isOccupancySupportSensitive.
        /// </summary>
        public ushort OccupancyCapability, OccupancyDetectRange, OccupancySensitivity;
        /// <summary>
        /// These four fields, in this order, make up LightVALS.
        /// </summary>
        public ushort LightDeadTimer, LightReportTimer;
        public ushort LightHysteresis, LightHysteresisMin;
        /// <summary>
        /// The General timer, hysteresis and alarm report fields have no entry in saveToStream, so
        /// loadFromTokenStream does not restore them.
        /// </summary>
        public ushort GeneralDeadTimer, GeneralReportTimer;
        public ushort GeneralHysteresis, GeneralHysteresisMin;
        public ushort GeneralAlarmReportTimer;
        /// <summary>
        /// alarm0-3的打开禁用
        /// </summary>
        public ushort GeneralAlarmActivation;
        /// <summary>
        /// 设备的测量类型，比如光，气体密度，重力加速度等等，参考数据结构文件
        /// </summary>
        public ushort GeneralAlarmType;
        /// <summary>
        /// 测量值是否是带符号的
        /// </summary>
        public bool GeneralMeasureValueSigned = false;
        /// <summary>
        /// 通用输入源的量度单位，例如PH，mole，rad，kilogram等等
        /// </summary>
        public ushort GeneralMeasurementUnit;
        /// <summary>
        /// 通用量度单位的拓展数据，主要用来判断量度单位是不是正常工作
        /// 拓展数据存在的情况下，量度单位code为1--65535
        /// 拓展单位的数据code为0，有需要可以解析为sensor-id
        /// </summary>
        public uint GeneralMeasurementUnitExt;
        /// <summary>
        /// 单位量度的名称，像是温度，长度，时间等等，参考数据结构文件
        /// </summary>
        public ushort GeneralQuantityName;
        /// <summary>
        /// 单位量度名称的拓展，参考通用量度单位的拓展数据计算方式
        /// </summary>
        public uint GeneralQuantityNameExt;
        /// <summary>
        /// 参考 OnVif Low-Level Device Service Intrface Standard，7.9-5-1.1p94
        /// 以及在instance头部提到的12个bit的underflow的问题
        /// GeneralMeasureUnit和Resolution其实是在每次读取Value数值的时候
        /// 用到的，因为他们的数值经常根据上述的两个情况会变动
        /// </summary>
        /// <summary>
        /// 最后一种值信号为上一次event/query的时候的value
        /// 需要注意的是在获取的时候这个值需要resolution的匹配转换
        /// 这个是基于码表不包括long field的错误，以及
        /// log_arithmetic_value的存在原因所在
        /// </summary>
        public ulong LastEventValue;
        /// <summary>
        /// Starts at DateTime.MinValue, and no method of this class changes it.
        /// </summary>
        public DateTime ReservedLastUpdateTime = DateTime.MinValue;
    }
}
