/*
 * Collects DALI command and selector codes as public static readonly int fields on one class,
 * grouped by part number and device kind: control gear (102), special commands, input devices
 * (103) with their instance, sensor-type and feature codes, and the device-type groups 202, 205,
 * 207, 208 and 209. Nothing here computes or holds state; callers read a field and place its value
 * in the frame they build. The same number appears in several groups, so a value by itself does
 * not in general identify a command, and the group chosen by the caller decides its meaning. Every
 * value lies between 0 and 255 and so fits one byte.
 */
namespace mivanor.jalrevo.dali.util
{
    /// <summary>
    /// The fields are static readonly rather than const, so they are not compile-time constants.
    /// They cannot be used as switch case labels or attribute arguments; compare them with if/else
    /// chains or load them into a lookup instead. Callers read them at run time rather than having
    /// the numbers copied into their own assemblies, so a changed value takes effect once this
    /// assembly is rebuilt. The class has no instance members, so creating an instance gives
    /// nothing beyond what the static fields provide.
    /// </summary>
    public class DALIOpCodes
    {

        /// <summary>
        /// Control gear codes begin here. Each field is an int although every value fits in one
        /// byte, so building a byte frame needs a (byte) cast, which loses nothing for values of
        /// 0xFF or less; for example DALI102Gear_Up 0x01 becomes byte 0x01.
        /// </summary>
        public  static readonly int DALI102Gear_Off = 0x00;
        public  static readonly int DALI102Gear_Up = 0x01;
        public  static readonly int DALI102Gear_Down = 0x02;
        public  static readonly int DALI102Gear_StepUp = 0x03;
        public  static readonly int DALI102Gear_StepDown = 0x04;
        public  static readonly int DALI102Gear_RecallMaxLv = 0x05;
        public  static readonly int DALI102Gear_RecallMinLv = 0x06;
        public  static readonly int DALI102Gear_StepDownOff = 0x07;
        public  static readonly int DALI102Gear_OnStepUp = 0x08;
        /// <summary>
        /// The codes from 0x00 to 0x0a are contiguous, eleven values in all. The next gear constant
        /// is 0x10, so 0x0b to 0x0f have no gear entry in this table.
        /// </summary>
        public  static readonly int DALI102Gear_EnableDAPCSequence = 0x09;
        public  static readonly int DALI102Gear_GotoLastActiveLevel = 0x0a;
        /// <summary>
        /// Only the base of a block is defined: the next gear constant is 0x20, leaving 0x10 to
        /// 0x1F, sixteen values. A caller that adds a scene number 0 to 15 stays inside the block,
        /// for example 0x10 + 5 = 0x15, while adding 16 gives 0x20, which is DALI102Gear_Reset.
        /// </summary>
        public  static readonly int DALI102Gear_GoToScene = 0x10;
        public  static readonly int DALI102Gear_Reset = 0x20;
        /// <summary>
        /// Same name stem as DALI102Gear_QueryDTR0 0x98, DALI102Special_SetDTR0 0xA3 and the
        /// StoreDTR0 codes starting at 0x2a; the table does not link them beyond the shared name.
        /// </summary>
        public  static readonly int DALI102Gear_StoreActiveLevelToDTR0 = 0x21;
        public  static readonly int DALI102Gear_SavePersistData = 0x22;
        public  static readonly int DALI102Gear_SetOperateMode = 0x23;
        public  static readonly int DALI102Gear_ResetMemoryBank = 0x24;
        public  static readonly int DALI102Gear_IdentifyDevice = 0x25;
        /// <summary>
        /// After DALI102Gear_IdentifyDevice 0x25 the values jump to 0x2a, so 0x26 to 0x29 have no
        /// gear entry. The StoreDTR0 codes then run contiguously from 0x2a to 0x30.
        /// </summary>
        public  static readonly int DALI102Gear_StoreDTR0AsMax = 0x2a;
        public  static readonly int DALI102Gear_StoreDTR0AsMin = 0x2b;
        public  static readonly int DALI102Gear_StoreDTR0AsSystemFailureLevel = 0x2c;
        public  static readonly int DALI102Gear_StoreDTR0ASPowerOnLevel = 0x2d;
        public  static readonly int DALI102Gear_StoreDTR0AsFadeTime = 0x2e;
        public  static readonly int DALI102Gear_StoreDTR0AsFadeRate = 0x2f;
        public  static readonly int DALI102Gear_StoreDTR0AsExtFadeTime = 0x30;
        /// <summary>
        /// Another sixteen-value block base: the next constant is 0x50, leaving 0x40 to 0x4F.
        /// Adding 15 gives 0x4F; adding 16 would reach 0x50, DALI102Gear_RemoveScene.
        /// </summary>
        public  static readonly int DALI102Gear_StoreDTR0AsScene = 0x40;
        /// <summary>
        /// Base of the block 0x50 to 0x5F, bounded above by DALI102Gear_AddToGroup at 0x60.
        /// </summary>
        public  static readonly int DALI102Gear_RemoveScene = 0x50;
        /// <summary>
        /// Base of the block 0x60 to 0x6F. For example 0x60 + 15 = 0x6F is still inside it, while
        /// 0x60 + 16 = 0x70 equals DALI102Gear_RemoveGroup.
        /// </summary>
        public  static readonly int DALI102Gear_AddToGroup = 0x60;
        /// <summary>
        /// Base of the block 0x70 to 0x7F; the next gear value is 0x80, so a caller adding up to 15
        /// stays below DALI102Gear_StoreDTR0AsAddr.
        /// </summary>
        public  static readonly int DALI102Gear_RemoveGroup = 0x70;
        public  static readonly int DALI102Gear_StoreDTR0AsAddr = 0x80;
        public  static readonly int DALI102Gear_EnableWriteMemory = 0x81;
        /// <summary>
        /// Gear query codes start at 0x90 and run without gaps to 0xA8.
        /// </summary>
        public  static readonly int DALI102Gear_QueryStatus = 0x90;
        public  static readonly int DALI102Gear_QueryControlGearExist = 0x91;
        public  static readonly int DALI102Gear_QueryLampFailure = 0x92;
        public  static readonly int DALI102Gear_QueryPowerOn = 0x93;
        public  static readonly int DALI102Gear_QueryLimitError = 0x94;
        public  static readonly int DALI102Gear_QueryResetState = 0x95;
        public  static readonly int DALI102Gear_QueryMissSAddr = 0x96;
        public  static readonly int DALI102Gear_QueryVerNo = 0x97;
        public  static readonly int DALI102Gear_QueryDTR0 = 0x98;
        public  static readonly int DALI102Gear_QueryDeviceType = 0x99;
        public  static readonly int DALI102Gear_QueryPhysicalMinLv = 0x9A;
        public  static readonly int DALI102Gear_QueryPowerCycleSeen = 0x9B;
        public  static readonly int DALI102Gear_QueryDTR1 = 0x9C;
        public  static readonly int DALI102Gear_QueryDTR2 = 0x9D;
        public  static readonly int DALI102Gear_QueryOperateMode = 0x9E;
        public  static readonly int DALI102Gear_QueryLightSource = 0x9F;
        public  static readonly int DALI102Gear_QueryCurrentArcLevel = 0xA0;
        /// <summary>
        /// From here several gear queries share their number with a special command defined below:
        /// 0xA1 is also DALI102Special_Terminate, 0xA3 is DALI102Special_SetDTR0, 0xA5 is
        /// DALI102Special_Initialise and 0xA7 is DALI102Special_Randomise. Code that maps a
        /// received or logged byte back to a name has to know which of the two groups it came from.
        /// </summary>
        public  static readonly int DALI102Gear_QueryMaxLevel = 0xA1;
        public  static readonly int DALI102Gear_QueryMinLevel = 0xA2;
        public  static readonly int DALI102Gear_QueryPowerOnLevel = 0xA3;
        /// <summary>
        /// The field name is used exactly as declared; renaming it would break every caller that
        /// refers to it.
        /// </summary>
        public  static readonly int DALI102Gear_QuerySystemFailLeve = 0xA4;
        public  static readonly int DALI102Gear_QueryFadeTimeRate = 0xA5;
        public  static readonly int DALI102Gear_QueryVendorSpecificMode = 0xA6;
        public  static readonly int DALI102Gear_QueryNextDeviceType = 0xA7;
        public  static readonly int DALI102Gear_QueryExtFadeTime = 0xA8;
        /// <summary>
        /// No gear constant holds 0xA9, which in this table belongs only to DALI102Special_Compare;
        /// the gear queries resume at 0xAA.
        /// </summary>
        public  static readonly int DALI102Gear_QueryControlGearError = 0xAA;
        /// <summary>
        /// Base of a sixteen-value block 0xB0 to 0xBF, bounded by DALI102Gear_QueryGroup0to7 at
        /// 0xC0. The block also holds the values of DALI102Special_SearchAddrH 0xB1 through
        /// DALI102Special_PhysicalSelect 0xBD.
        /// </summary>
        public  static readonly int DALI102Gear_QuerySceneLevel = 0xB0;
        /// <summary>
        /// The group range is split over two queries, 0to7 at 0xC0 and 8to15 at 0xC1, covering
        /// sixteen groups; the input-device section below splits its group range into four queries
        /// instead.
        /// </summary>
        public  static readonly int DALI102Gear_QueryGroup0to7 = 0xC0;
        public  static readonly int DALI102Gear_QueryGroup8to15 = 0xC1;
        /// <summary>
        /// Three consecutive codes 0xC2, 0xC3 and 0xC4, one per name suffix H, M and L.
        /// </summary>
        public  static readonly int DALI102Gear_QueryRNDAddrH = 0xC2;
        public  static readonly int DALI102Gear_QueryRNDAddrM = 0xC3;
        public  static readonly int DALI102Gear_QueryRNDAddrL = 0xC4;
        /// <summary>
        /// 0xC5 is shared with DALI102Special_SetDTR2 and DALI103_0xC5_DIRECT_WRITE_MEMORY.
        /// </summary>
        public  static readonly int DALI102Gear_ReadMemoryLocation = 0xC5;
        /// <summary>
        /// 0xff closes this group and is reused as the last entry of the 202, 205, 207, 208 and 209
        /// groups, and for DALI209Color_QueryExtensionVersion. No gear constant lies between 0xC6
        /// and 0xFE, the range that the device-type groups below reuse from 0xE0.
        /// </summary>
        public  static readonly int DALI102Gear_QueryExtendedVersionNo = 0xff;

        // 102 special commands
        public static readonly int DALI102Special_Terminate = 0xA1;
        /// <summary>
        /// Every special command value is odd, stepping by two from 0xA1 to 0xC9, with 0xAF
        /// skipped. The same numbers appear among the gear queries, for example Terminate 0xA1
        /// against DALI102Gear_QueryMaxLevel 0xA1, so the two groups must not share one
        /// value-to-name lookup.
        /// </summary>
        public static readonly int DALI102Special_SetDTR0 = 0xA3;
        public static readonly int DALI102Special_Initialise = 0xA5;
        public static readonly int DALI102Special_Randomise = 0xA7;
        public static readonly int DALI102Special_Compare = 0xA9;
        public static readonly int DALI102Special_Withdraw = 0xAB;
        public static readonly int DALI102Special_Ping = 0xAD;
        /// <summary>
        /// Three commands 0xB1, 0xB3 and 0xB5, one per suffix H, M and L, matching the three gear
        /// queries at 0xC2 to 0xC4.
        /// </summary>
        public static readonly int DALI102Special_SearchAddrH = 0xB1;
        public static readonly int DALI102Special_SearchAddrM = 0xB3;
        public static readonly int DALI102Special_SearchAddrL = 0xB5;
        public static readonly int DALI102Special_ProgramShortAddr = 0xB7;
        public static readonly int DALI102Special_VerifyShortAddr = 0xB9;
        public static readonly int DALI102Special_QueryShortAddr = 0xBB;
        public static readonly int DALI102Special_PhysicalSelect = 0xBD;
        /// <summary>
        /// 0xC1 is the number that the DALI103_0xC1_ names below carry in their names; the values
        /// of those constants form their own numbering starting at 0x00 and are not 0xC1.
        /// </summary>
        public static readonly int DALI102Special_EnableDeviceX = 0xc1;
        /// <summary>
        /// SetDTR0 0xA3, SetDTR1 0xc3 and SetDTR2 0xc5 sit 0x20 and 0x22 apart rather than in one
        /// run.
        /// </summary>
        public static readonly int DALI102Special_SetDTR1 = 0xc3;
        public static readonly int DALI102Special_SetDTR2 = 0xc5;
        /// <summary>
        /// 0xc7 and 0xc9 are also the values of DALI103_0xC7_DTR1_DTR0 and DALI103_0xC9_DTR2_DTR1,
        /// declared under the input section.
        /// </summary>
        public static readonly int DALI102Special_WriteMemoryLocation = 0xc7;
        public static readonly int DALI102Special_WriteMemoryNoReply = 0xc9;

        // 202 specific command
        public static readonly int DALI202Emergency_Rest = 0xe0;
        /// <summary>
        /// The emergency group fills all 32 values from 0xe0 to 0xff without a gap. The 205, 207,
        /// 208 and 209 groups reuse the same range, so 0xe0 is at once DALI202Emergency_Rest,
        /// DALI205Analog_SetOutput1_10, DALI207LED_ReferenceSysPower,
        /// DALI208Switch_ReferenceSysPower and DALI209Color_SetTempXCoordinate. Any lookup from
        /// value to name has to be keyed by device group as well; one dictionary over every field
        /// would hold clashing keys.
        /// </summary>
        public static readonly int DALI202Emergency_Inhibit = 0xe1;
        public static readonly int DALI202Emergency_Relight_ResetInhibit = 0xe2;
        public static readonly int DALI202Emergency_StartFunctionTest = 0xe3;
        public static readonly int DALI202Emergency_StartDurationTest = 0xe4;
        public static readonly int DALI202Emergency_StopTest = 0xe5;
        public static readonly int DALI202Emergency_ResetFunctionTest = 0xe6;
        public static readonly int DALI202Emergency_ResetDurationTest = 0xe7;
        public static readonly int DALI202Emergency_ResetLampTime = 0xe8;
        public static readonly int DALI202Emergency_StoreDTRAsEmergencyLevel = 0xe9;
        public static readonly int DALI202Emergency_StoreTestDelayTimeHigh = 0xea;
        public static readonly int DALI202Emergency_StoreTestDelayTimeLow = 0xeb;
        public static readonly int DALI202Emergency_StoreFunctionTestInterval = 0xec;
        public static readonly int DALI202Emergency_StoreDurationTestInterval = 0xed;
        public static readonly int DALI202Emergency_StoreTestExecutionTimeout = 0xee;
        public static readonly int DALI202Emergency_StoreProlongTime = 0xef;
        /// <summary>
        /// Commands run from 0xe0 to 0xf0; the queries start at 0xf1 and continue to 0xfd.
        /// </summary>
        public static readonly int DALI202Emergency_StartIdentification = 0xf0;
        public static readonly int DALI202Emergency_QueryBatteryCharge = 0xf1;
        public static readonly int DALI202Emergency_QueryTestTiming = 0xf2;
        public static readonly int DALI202Emergency_QueryDurationTestResult = 0xf3;
        public static readonly int DALI202Emergency_QueryLampEmergencyTime = 0xf4;
        public static readonly int DALI202Emergency_QueryLampTotalOperationTime = 0xf5;
        public static readonly int DALI202Emergency_QueryEmergencyLevel = 0xf6;
        public static readonly int DALI202Emergency_QueryEmergencyMinLevel = 0xf7;
        public static readonly int DALI202Emergency_QueryEmergencyMaxLevel = 0xf8;
        public static readonly int DALI202Emergency_QueryRatedDuration = 0xf9;
        public static readonly int DALI202Emergency_QueryEmergencyMode = 0xfa;
        public static readonly int DALI202Emergency_QueryFeatures = 0xfb;
        public static readonly int DALI202Emergency_QueryFailureStatus = 0xfc;
        public static readonly int DALI202Emergency_QueryEmergencyStatus = 0xfd;
        /// <summary>
        /// 0xfe is the only value in this group with no counterpart in the 205 group, which ends
        /// its run at 0xf2 before 0xff.
        /// </summary>
        public static readonly int DALI202Emergency_PerformDTRSelectedFunction = 0xfe;
        public static readonly int DALI202Emergency_QueryExtendedVersionNumber = 0xff;

        // 205 Analog specific command
        public static readonly int DALI205Analog_SetOutput1_10 = 0xe0;
        /// <summary>
        /// The analog group has two runs, 0xe0 to 0xe6 and 0xee to 0xf2, plus 0xff; 0xe7 to 0xed
        /// and 0xf3 to 0xfe have no analog entry.
        /// </summary>
        public static readonly int DALI205Analog_SetOutput0_10 = 0xe1;
        public static readonly int DALI205Analog_SwitchOnPullupR = 0xe2;
        public static readonly int DALI205Analog_SwitchOffPullupR = 0xe3;
        public static readonly int DALI205Analog_StoreDTRAsPhysicalMin = 0xe4;
        public static readonly int DALI205Analog_SelectDimmingCurve = 0xe5;
        public static readonly int DALI205Analog_ResetConverter = 0xe6;
        /// <summary>
        /// Queries begin at 0xee. DALI205Analog_QueryDimmingCurve and DALI207LED_QueryDimmingCurve
        /// share 0xee, while the matching select commands differ, 0xe5 here against 0xe3 in the LED
        /// group.
        /// </summary>
        public static readonly int DALI205Analog_QueryDimmingCurve = 0xee;
        public static readonly int DALI205Analog_QueryOutputLevel = 0xef;
        public static readonly int DALI205Analog_QueryConverterFeatures = 0xf0;
        public static readonly int DALI205Analog_QueryFailureStatus = 0xf1;
        public static readonly int DALI205Analog_QueryConverterStatus = 0xf2;
        public static readonly int DALI205Analog_QueryExtendedVersionNo = 0xff;

        // 207 LED  specific command
        public static readonly int DALI207LED_ReferenceSysPower = 0xe0;
        /// <summary>
        /// The LED group defines 0xe0 to 0xe4, then every value from 0xed to 0xff.
        /// </summary>
        public static readonly int DALI207LED_EnableCurrentProtector = 0xe1;
        public static readonly int DALI207LED_DisableCurrentProtector = 0xe2;
        public static readonly int DALI207LED_SelectDimmingCurve = 0xe3;
        public static readonly int DALI207LED_StoreDTRAsFastFadeTime = 0xe4;
        /// <summary>
        /// QueryGearType is 0xed here but 0xf7 in the 208 group; the same field name in two groups
        /// does not mean the same number.
        /// </summary>
        public static readonly int DALI207LED_QueryGearType = 0xed;
        public static readonly int DALI207LED_QueryDimmingCurve = 0xee;
        public static readonly int DALI207LED_QueryPossibleOperatingModes = 0xef;
        public static readonly int DALI207LED_QueryFeatures = 0xf0;
        public static readonly int DALI207LED_QueryFailureStatus = 0xf1;
        public static readonly int DALI207LED_QueryShortCircuit = 0xf2;
        public static readonly int DALI207LED_QueryOpenCircuit = 0xf3;
        public static readonly int DALI207LED_QueryLoadDecrease = 0xf4;
        public static readonly int DALI207LED_QueryLoadIncrease = 0xf5;
        public static readonly int DALI207LED_QueryCurrentProtectorActive = 0xf6;
        public static readonly int DALI207LED_QueryThermalShutdown = 0xf7;
        public static readonly int DALI207LED_QueryThermalOverload = 0xf8;
        public static readonly int DALI207LED_QueryReferenceRunning = 0xf9;
        public static readonly int DALI207LED_QueryReferenceMeasureFailed = 0xfa;
        public static readonly int DALI207LED_QueryCurrentProtectorEnabled = 0xfb;
        public static readonly int DALI207LED_QueryOperatingMode = 0xfc;
        public static readonly int DALI207LED_QueryFastFadeTime = 0xfd;
        public static readonly int DALI207LED_QueryMinFastFadeTime = 0xfe;
        public static readonly int DALI207LED_QueryExtendedVersionNo = 0xff;

        // 208 Switch specific command
        public static readonly int DALI208Switch_ReferenceSysPower = 0xe0;
        /// <summary>
        /// The switch group defines 0xe0 to 0xe5, 0xf0 to 0xf7, 0xf9, 0xfa and 0xff; 0xf8 has no
        /// switch entry.
        /// </summary>
        public static readonly int DALI208Switch_StoreDTRAsUpOnThreshold = 0xe1;
        public static readonly int DALI208Switch_StoreDTRAsUpOffThreshold = 0xe2;
        public static readonly int DALI208Switch_StoreDTRAsDownOnThreshold = 0xe3;
        public static readonly int DALI208Switch_StoreDTRAsDownOffThreshold = 0xe4;
        /// <summary>
        /// Each store code here pairs with a query 0x11 higher: UpOnThreshold 0xe1 with 0xf2,
        /// UpOffThreshold 0xe2 with 0xf3, DownOnThreshold 0xe3 with 0xf4, DownOffThreshold 0xe4
        /// with 0xf5, and this 0xe5 with DALI208Switch_QueryErrorHoldOffTime 0xf6.
        /// </summary>
        public static readonly int DALI208Switch_StoreSTRAsErrorHoldOffTime = 0xe5;
        public static readonly int DALI208Switch_QueryFeatures = 0xf0;
        public static readonly int DALI208Switch_QuerySwitchStatus = 0xf1;
        public static readonly int DALI208Switch_QueryUpOnThreshold = 0xf2;
        public static readonly int DALI208Switch_QueryUpOffThreshold = 0xf3;
        public static readonly int DALI208Switch_QueryDownOnThreshold = 0xf4;
        public static readonly int DALI208Switch_QueryDownOffThreshold = 0xf5;
        public static readonly int DALI208Switch_QueryErrorHoldOffTime = 0xf6;
        public static readonly int DALI208Switch_QueryGearType = 0xf7;
        public static readonly int DALI208Switch_QueryReferenceRunning = 0xf9;
        public static readonly int DALI208Switch_QueryReferenceFailed = 0xfa;
        public static readonly int DALI208Switch_QueryExtendedVersionNo = 0xff;


        // 209 Colour Control specific command
        public static readonly int DALI209Color_COLOR_TYPE_XY_ACTIVE = 0x10;
        /// <summary>
        /// The four COLOR_TYPE values are single bits, 0x10, 0x20, 0x40 and 0x80, so they can be
        /// combined with | and tested with &amp;. For example XY | RGB = 0x90, and 0x90 &amp; 0x80
        /// is nonzero while 0x90 &amp; 0x20 is zero. They are flags, not opcodes, even though they
        /// are declared in this group.
        /// </summary>
        public static readonly int DALI209Color_COLOR_TYPE_COLOR_T_ACTIVE = 0x20;
        public static readonly int DALI209Color_COLOR_TYPE_PRIMARY_N_ACTIVE = 0x40;
        public static readonly int DALI209Color_COLOR_TYPE_RGB_ACTIVE = 0x80;
        /// <summary>
        /// The colour opcodes proper start at 0xe0 and run without a gap to 0xfc.
        /// </summary>
        public static readonly int DALI209Color_SetTempXCoordinate = 0xe0;
        public static readonly int DALI209Color_SetTempYCoordinate = 0xe1;
        public static readonly int DALI209Color_Activate = 0xe2;
        public static readonly int DALI209Color_XCoordinateStepUp= 0xe3;
        public static readonly int DALI209Color_XCoordinateStepDown  =0xe4   ;
        public static readonly int DALI209Color_YCoordinateStepUp=0xe5   ;
        public static readonly int DALI209Color_YCoordinateStepDown=0xe6   ;
        public static readonly int DALI209Color_SetTempColorTemperature=0xe7   ;
        public static readonly int DALI209Color_ColorTemperatureCooler=0xe8   ;
        public static readonly int DALI209Color_ColorTemperatureWarmer=0xe9   ;
        public static readonly int DALI209Color_SetTempPrimaryN =0xea   ;
        public static readonly int DALI209Color_SetTempRGB=0xeb   ;
        public static readonly int DALI209Color_SetTempWAF=0xec   ;
        public static readonly int DALI209Color_SetTempRGBWAFControl=0xed   ;
        /// <summary>
        /// Sits between the temp setters at 0xe0 to 0xed and the store codes at 0xf0 to 0xf6.
        /// </summary>
        public static readonly int DALI209Color_CopyReportToTemp=0xee   ;
        public static readonly int DALI209Color_SetColorTemperatureIncrement=0xef   ;
        public static readonly int DALI209Color_StoreTYPrimaryN=0xf0   ;
        public static readonly int DALI209Color_StoreXYCoordinatePrimN=0xf1   ;
        public static readonly int DALI209Color_StoreColorTempTCLimit =0xf2   ;
        public static readonly int DALI209Color_StoreGearFeatures=0xf3   ;
        public static readonly int DALI209Color_StoreEnabledChannels=0xf4   ;
        public static readonly int DALI209Color_AssignColorToChannels=0xf5   ;
        public static readonly int DALI209Color_StartCalibration   =0xf6   ;
        /// <summary>
        /// Queries occupy 0xf7 to 0xfc; 0xfd and 0xfe have no colour entry, and the group closes at
        /// 0xff.
        /// </summary>
        public static readonly int DALI209Color_QueryGearFeaturesStatus=0xf7   ;
        public static readonly int DALI209Color_QueryColorStatus =0xf8   ;
        public static readonly int DALI209Color_QueryColorTypFeatures=0xf9   ;
        public static readonly int DALI209Color_QueryColorValue =0xfa   ;
        public static readonly int DALI209Color_QueryRGBWAFControl =0xfb   ;
        public static readonly int DALI209Color_QueryAssignColor =0xfc   ;
        public static readonly int DALI209Color_QueryExtensionVersion =0xff   ;
        /// <summary>
        /// The ColorValue fields are selector numbers, not opcodes. 0 to 15 cover coordinates,
        /// colour temperature, primary levels and RGB channels, followed by the blocks at 64, 128,
        /// 192 and 224.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_X_COORDINATE = 0   ;
        public static readonly int DALI209Color_ColorValue_Y_COORDINATE= 1   ;
        public static readonly int DALI209Color_ColorValue_COLORTEMPERATURE = 2   ;
        /// <summary>
        /// The six primary levels sit at 3 + n, so DIMLV0 is 3 and DIMLV4 is 3 + 4 = 7.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV0 = 3   ;
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV1 = 4   ;
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV2 = 5   ;
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV3  =6   ;
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV4  =7   ;
        public static readonly int DALI209Color_ColorValue_PRIMARYN_DIMLV5 =8   ;
        /// <summary>
        /// The channel levels occupy 9 to 14 in the order red, green, blue, white, amber, free,
        /// with RGB_CONTROL at 15.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_RGB_RED_DIMLV = 9   ;
        public static readonly int DALI209Color_ColorValue_RGB_GREEN_DIMLV= 10   ;
        public static readonly int DALI209Color_ColorValue_RGB_BLUE_DIMLV = 11   ;
        public static readonly int DALI209Color_ColorValue_RGB_WHITE_DIMLV= 12   ;
        public static readonly int DALI209Color_ColorValue_RGB_AMBER_DIMLV = 13   ;
        public static readonly int DALI209Color_ColorValue_RGB_FREE_DIMLV =14   ;
        public static readonly int DALI209Color_ColorValue_RGB_CONTROL =15   ;
        /// <summary>
        /// Each primary has a triple: X at 64 + 3n, Y at 65 + 3n and TY at 66 + 3n. For n = 3 that
        /// gives 73, 74 and 75, and the last triple, n = 5, ends at 81.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN0 = 64   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN0 =65   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN0=66   ;
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN1= 67   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN1 =68   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN1=69   ;
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN2= 70   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN2=71   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN2 = 72   ;
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN3= 73   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN3 =74   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN3=75   ;
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN4= 76   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN4 = 77   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN4= 78   ;
        public static readonly int DALI209Color_ColorValue_X_COOR_PRIMN5 =79   ;
        public static readonly int DALI209Color_ColorValue_Y_COOR_PRIMN5 = 80   ;
        public static readonly int DALI209Color_ColorValue_TY_PRIMN5 = 81   ;
        /// <summary>
        /// 82 to 85 follow directly after the last primary triple.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_NUMBEROF_PRIMARIES = 82   ;
        public static readonly int DALI209Color_ColorValue_POWER_RATIO =83   ;
        public static readonly int DALI209Color_ColorValue_DERATING_FACTOR=84   ;
        public static readonly int DALI209Color_ColorValue_ENABLED_CHANNELS=85   ;
        /// <summary>
        /// Five values, 128 to 132.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_CT_COOLEST =128   ;
        public static readonly int DALI209Color_ColorValue_CT_PHYSICAL_COOLEST = 129 ;
        public static readonly int DALI209Color_ColorValue_CT_WARMEST = 130  ;
        public static readonly int DALI209Color_ColorValue_CT_PHYSICAL_WARMEST= 131   ;
        public static readonly int DALI209Color_ColorValue_CT_INCREMENT= 132   ;
        /// <summary>
        /// For indexes 0 to 15 each TEMP_ value equals 192 plus the plain value: X_COORDINATE 0
        /// becomes 192 and RGB_CONTROL 15 becomes 207. TEMP_COLOR_TYPE at 208 has no plain
        /// counterpart, since no ColorValue field is 16.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_TEMP_X_COORDINATE= 192   ;
        public static readonly int DALI209Color_ColorValue_TEMP_Y_COORDINATE=193   ;
        public static readonly int DALI209Color_ColorValue_TEMP_COLORTEMPERATURE= 194   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV0= 195   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV1=196   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV2= 197   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV3= 198   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV4= 199   ;
        public static readonly int DALI209Color_ColorValue_TEMP_PRIMARYN_DIMLV5=200   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_RED_DIMLV = 201   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_GREEN_DIMLV= 202   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_BLUE_DIMLV= 203   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_WHITE_DIMLV= 204   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_AMBER_DIMLV= 205   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_FREE_DIMLV=206   ;
        public static readonly int DALI209Color_ColorValue_TEMP_RGB_CONTROL = 207   ;
        public static readonly int DALI209Color_ColorValue_TEMP_COLOR_TYPE= 208   ;
        /// <summary>
        /// REPT_ values equal 224 plus the plain value for indexes 0 to 15, so X_COORDINATE 0
        /// becomes 224 and RGB_CONTROL 15 becomes 239; REPT_COLOR_TYPE 240 lies 32 above
        /// TEMP_COLOR_TYPE 208. These numbers coincide with colour opcodes, for example 224 = 0xe0
        /// = DALI209Color_SetTempXCoordinate, so selectors and opcodes must not be mixed in one
        /// lookup.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_REPT_X_COORDINATE= 224   ;
        public static readonly int DALI209Color_ColorValue_REPT_Y_COORDINATE= 225   ;
        public static readonly int DALI209Color_ColorValue_REPT_COLORTEMPERATURE=226   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV0= 227   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV1= 228   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV2= 229   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV3= 230   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV4= 231   ;
        public static readonly int DALI209Color_ColorValue_REPT_PRIMARYN_DIMLV5=232   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_RED_DIMLV= 233   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_GREEN_DIMLV=234   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_BLUE_DIMLV= 235   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_WHITE_DIMLV= 236   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_AMBER_DIMLV=237   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_FREE_DIMLV = 238   ;
        public static readonly int DALI209Color_ColorValue_REPT_RGB_CONTROL= 239   ;
        public static readonly int DALI209Color_ColorValue_REPT_COLOR_TYPE = 240   ;
        /// <summary>
        /// The LIGHT_OUTPUT values 241 to 246 have no TEMP_ counterpart. The ColorValue fields end
        /// at 246, so 247 to 255 have no selector name here.
        /// </summary>
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_RED= 241   ;
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_GREEN= 242   ;
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_BLE=243   ;
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_WHITE = 244   ;
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_AMBER= 245   ;
        public static readonly int DALI209Color_ColorValue_REPT_LIGHT_OUTPUT_FREE = 246;

        // 103 Input Device specific command
        public static readonly int DALI103Input_IDENTIFY = 0x00;
        /// <summary>
        /// The input-device group defines 0x00 and 0x01, then 0x10 to 0x21 without 0x12 and 0x13,
        /// then queries, and finally four codes from 0x61 upward. Several of these numbers are also
        /// gear codes, for example 0x00 is DALI102Gear_Off.
        /// </summary>
        public static readonly int DALI103Input_RESET_POWER_CYCLE = 0x01;
        public static readonly int DALI103Input_RESET = 0x10;
        public static readonly int DALI103Input_RESET_MEMORY_BANK = 0x11;
        public static readonly int DALI103Input_SET_SHORT_ADDRESS = 0x14;
        public static readonly int DALI103Input_ENABLE_WRITE_MEMROY = 0x15;
        public static readonly int DALI103Input_ENABLE_APP_CONTROL = 0x16;
        public static readonly int DALI103Input_DISABLE_APP_CONTROL = 0x17;
        public static readonly int DALI103Input_SET_OPERATE_MODE = 0x18;
        /// <summary>
        /// Groups are added or removed in two halves, 0_15 and 16_31, each with its own code,
        /// instead of the one-base-per-block scheme of the gear codes.
        /// </summary>
        public static readonly int DALI103Input_ADD_TO_GROUP_0_15 = 0x19;
        public static readonly int DALI103Input_ADD_TO_GROUP_16_31 = 0x1a;
        public static readonly int DALI103Input_REMOVE_GROUP_0_15 = 0x1b;
        public static readonly int DALI103Input_REMOVE_GROUP_16_31 = 0x1c;
        public static readonly int DALI103Input_START_QUIESCENT_MODE = 0x1d;
        public static readonly int DALI103Input_STOP_QUIESCENT_MODE = 0x1e;
        public static readonly int DALI103Input_ENABLE_POWER_CYCLE_NOTIFY = 0x1f;
        public static readonly int DALI103Input_DISABLE_POWER_CYCLE_NOTIFY = 0x20;
        public static readonly int DALI103Input_SAVE_PERSISTENT_VARIABLES = 0x21;
        /// <summary>
        /// Queries run without a gap from 0x30 to 0x49, twenty-six values.
        /// </summary>
        public static readonly int DALI103Input_QUERY_STATUS = 0x30;
        public static readonly int DALI103Input_QUERY_APP_CONTROL_ERROR = 0x31;
        public static readonly int DALI103Input_QUERY_INPUT_DEVICE_ERROR = 0x32;
        public static readonly int DALI103Input_QUERY_MISSING_SHORT_ADDRESS = 0x33;
        public static readonly int DALI103Input_QUERY_VERSION_NO = 0x34;
        public static readonly int DALI103Input_QUERY_NO_OF_INSTANCES = 0x35;
        public static readonly int DALI103Input_QUERY_DTR0 = 0x36;
        public static readonly int DALI103Input_QUERY_DTR1 = 0x37;
        public static readonly int DALI103Input_QUERY_DTR2 = 0x38;
        public static readonly int DALI103Input_QUERY_RANDOM_ADDR_H = 0x39;
        public static readonly int DALI103Input_QUERY_RANDOM_ADDR_M = 0x3A;
        public static readonly int DALI103Input_QUERY_RANDOM_ADDR_L = 0x3B;
        public static readonly int DALI103Input_READ_MEMORY = 0x3C;
        public static readonly int DALI103Input_QUERY_APP_CONTROLLER_ENABLED = 0x3D;
        public static readonly int DALI103Input_QUERY_OPERATE_MODE = 0x3E;
        public static readonly int DALI103Input_QUERY_MANUFACTURE_MODE = 0x3F;
        public static readonly int DALI103Input_QUERY_QUIESCENT_MODE = 0x40;
        /// <summary>
        /// Four queries, 0x41 to 0x44, cover the group range in slices of eight, 0_7 up to 24_31.
        /// </summary>
        public static readonly int DALI103Input_QUERY_GROUP_0_7 = 0x41;
        public static readonly int DALI103Input_QUERY_GROUP_8_15 = 0x42;
        public static readonly int DALI103Input_QUERY_GROUP_16_23 = 0x43;
        public static readonly int DALI103Input_QUERY_GROUP_24_31 = 0x44;
        public static readonly int DALI103Input_QUERY_POWER_CYCLE_NOTIFY = 0x45;
        public static readonly int DALI103Input_QUERY_DEVICE_CAPABILITIES = 0x46;
        public static readonly int DALI103Input_QUERY_EXT_VERSION_NO = 0x47;
        public static readonly int DALI103Input_QUERY_RESET_STATE = 0x48;
        public static readonly int DALI103Input_QUERY_APP_CONTROLLER_ALWAYS_ON = 0x49;
        /// <summary>
        /// These four values, 0x61, 0x84, 0x8E and 0x8F, are also declared with the same
        /// meaning-bearing names under DALI103INSTANCE_, so either field gives the same number.
        /// </summary>
        public static readonly int DALI103Input_SET_PRIORITY = 0x61;
        public static readonly int DALI103Input_QUERY_EVENT_PRIORITY = 0x84;
        public static readonly int DALI103Input_QUERY_FEATURE_TYPE = 0x8E;
        public static readonly int DALI103Input_QUERY_NEXT_FEATURE_TYPE = 0x8F;

        // Input 0xC1 command
        public static readonly int DALI103_0xC1_TERMINATE = 0x00;
        /// <summary>
        /// A separate numbering from 0x00 that collides with the input-device codes above, for
        /// example TERMINATE 0x00 against DALI103Input_IDENTIFY 0x00 and INITIALISE 0x01 against
        /// DALI103Input_RESET_POWER_CYCLE 0x01. It runs 0x00 to 0x0A, then 0x20 and 0x21, then 0x30
        /// to 0x33.
        /// </summary>
        public static readonly int DALI103_0xC1_INITIALISE = 0x01;
        public static readonly int DALI103_0xC1_RANDOMISE = 0x02;
        public static readonly int DALI103_0xC1_COMPARE = 0x03;
        public static readonly int DALI103_0xC1_WITHDRAW = 0x04;
        public static readonly int DALI103_0xC1_SEARCH_ADDR_H = 0x05;
        public static readonly int DALI103_0xC1_SEARCH_ADDR_M = 0x06;
        public static readonly int DALI103_0xC1_SEARCH_ADDR_L = 0x07;
        public static readonly int DALI103_0xC1_PROGRAM_SHORT_ADDR = 0x08;
        public static readonly int DALI103_0xC1_VERIFY_SHORT_ADDR = 0x09;
        public static readonly int DALI103_0xC1_QUERY_SHORT_ADDR = 0x0A;
        public static readonly int DALI103_0xC1_WRITE_MEMORY = 0x20;
        public static readonly int DALI103_0xC1_WRITE_MEMORY_NO_REPLY = 0x21;
        public static readonly int DALI103_0xC1_DTR0 = 0x30;
        public static readonly int DALI103_0xC1_DTR1 = 0x31;
        public static readonly int DALI103_0xC1_DTR2 = 0x32;
        /// <summary>
        /// The name is kept as declared; callers refer to it by this spelling.
        /// </summary>
        public static readonly int DALI103_0xC1_SEND_TESTGRAME = 0x33;
        /// <summary>
        /// Unlike the rest of this group, these three fields carry their own values in their names,
        /// 0xC5, 0xC7 and 0xC9, and numerically match DALI102Special_SetDTR2,
        /// DALI102Special_WriteMemoryLocation and DALI102Special_WriteMemoryNoReply.
        /// </summary>
        public static readonly int DALI103_0xC5_DIRECT_WRITE_MEMORY = 0xC5;
        public static readonly int DALI103_0xC7_DTR1_DTR0 = 0xC7;
        public static readonly int DALI103_0xC9_DTR2_DTR1 = 0xC9;

        // 103 DevInst specific command
        public static readonly int DALI103INSTANCE_SET_PRIORITY = 0x61;
        /// <summary>
        /// Instance setters run from 0x61 to 0x68 without a gap; the queries span 0x80 to 0x92 with
        /// no entry for 0x85 or 0x87.
        /// </summary>
        public static readonly int DALI103INSTANCE_ENABLE_INSTANCE = 0x62;
        public static readonly int DALI103INSTANCE_DISABLE_INSTANCE = 0X63;
        public static readonly int DALI103INSTANCE_SET_PRIMARY_GROUP = 0x64;
        public static readonly int DALI103INSTANCE_SET_GROUP1 = 0x65;
        public static readonly int DALI103INSTANCE_SET_GROUP2 = 0x66;
        public static readonly int DALI103INSTANCE_SET_EVENT_SCHEME = 0x67;
        public static readonly int DALI103INSTANCE_SET_EVENT_FILTER = 0x68;
        public static readonly int DALI103INSTANCE_QUERY_INSTANCE_TYPE = 0x80;
        public static readonly int DALI103INSTANCE_QUERY_RESOLUTION = 0x81;
        public static readonly int DALI103INSTANCE_QUERY_INSTANCE_ERROR = 0x82;
        public static readonly int DALI103INSTANCE_QUERY_INSTANCE_STATUS = 0x83;
        public static readonly int DALI103INSTANCE_QUERY_EVENT_PRIORITY = 0x84;
        public static readonly int DALI103INSTANCE_QUERY_INSTANCE_ENABLED = 0x86;
        public static readonly int DALI103INSTANCE_QUERY_PRIMARY_GROUP = 0x88;
        public static readonly int DALI103INSTANCE_QUERY_GROUP1 = 0x89;
        public static readonly int DALI103INSTANCE_QUERY_GROUP2 = 0x8A;
        public static readonly int DALI103INSTANCE_QUERY_EVENT_SCHEME = 0x8B;
        public static readonly int DALI103INSTANCE_QUERY_INPUT_VALUE = 0x8C;
        public static readonly int DALI103INSTANCE_QUERY_INPUT_VALUE_LATCH = 0x8D;
        public static readonly int DALI103INSTANCE_QUERY_FEATURE_TYPE = 0x8E;
        public static readonly int DALI103INSTANCE_QUERY_NEXT_FEATURE_TYPE = 0x8F;
        /// <summary>
        /// Three queries, 0x90 to 0x92, split the filter into slices 0_7, 8_15 and 16_23.
        /// </summary>
        public static readonly int DALI103INSTANCE_QUERY_EVENT_FILTER_0_7 = 0x90;
        public static readonly int DALI103INSTANCE_QUERY_EVENT_FILTER_8_15 = 0x91;
        public static readonly int DALI103INSTANCE_QUERY_EVENT_FILTER_16_23 = 0x92;

        // PushButton type command
        public static readonly int DALI103INSTANCE_BTN_SET_SHORT_TIMER = 0x00;
        /// <summary>
        /// Each input type from here to the general sensor owns one sixteen-value block chosen by
        /// the upper four bits: BTN 0x0_, ABSO 0x1_, OCPC 0x2_, LIGHT 0x3_, COLOR 0x4_ and GENERAL
        /// 0x5_. So value &gt;&gt; 4 names the block, for example 0x2D &gt;&gt; 4 = 2, an OCPC
        /// query. Within each block the setters sit at the low end and the queries at the top.
        /// </summary>
        public static readonly int DALI103INSTANCE_BTN_SET_DOUBLE_TIMER = 0x01;
        public static readonly int DALI103INSTANCE_BTN_SET_REPEAT_TIMER = 0x02;
        public static readonly int DALI103INSTANCE_BTN_SET_STUCK_TIMER = 0x03;
        /// <summary>
        /// The button queries fill 0x0A to 0x0F; 0x04 to 0x09 have no button entry.
        /// </summary>
        public static readonly int DALI103INSTANCE_BTN_QUERY_SHORT_TIMER = 0x0A;
        public static readonly int DALI103INSTANCE_BTN_QUERY_SHORT_MIN_TIMER = 0x0B;
        public static readonly int DALI103INSTANCE_BTN_QUERY_DOUBLE_TIMER = 0x0C;
        public static readonly int DALI103INSTANCE_BTN_QUERY_DOUBLE_MIN_TIMER = 0x0D;
        public static readonly int DALI103INSTANCE_BTN_QUERY_REPEAT_TIMER = 0x0E;
        public static readonly int DALI103INSTANCE_BTN_QUERY_STUCK_TIMER = 0x0F;

        // Absolu input device type commnd
        public static readonly int DALI103INSTANCE_ABSO_SET_REPORT_TIMER = 0x10;
        /// <summary>
        /// The setter and query names differ in spelling, DEATTIME here against DEADTIME below, and
        /// both are used as declared. Setters are at 0x10 and 0x11, queries at 0x1D to 0x1F.
        /// </summary>
        public static readonly int DALI103INSTANCE_ABSO_SET_DEATTIME_TIMER = 0x11;
        public static readonly int DALI103INSTANCE_ABSO_QUERY_DEADTIME_TIMER = 0x1D;
        public static readonly int DALI103INSTANCE_ABSO_QUERY_REPORT_TIMER = 0x1E;
        public static readonly int DALI103INSTANCE_ABSO_QUERY_SWITCH = 0x1F;

        // Occupancy/presence detectors device type command
        public static readonly int DALI103INSTANCE_OCPC_CATCH_MOVEMENT = 0x20;
        /// <summary>
        /// The occupancy setters take 0x20 to 0x26; 0x27 and 0x28 are free before the queries.
        /// </summary>
        public static readonly int DALI103INSTANCE_OCPC_SET_HOLD_TIMER = 0x21;
        public static readonly int DALI103INSTANCE_OCPC_SET_REPORT_TIMER = 0x22;
        public static readonly int DALI103INSTANCE_OCPC_SET_DEAD_TIMER = 0x23;
        public static readonly int DALI103INSTANCE_OCPC_CANCEL_HOLD_TIMER = 0x24;
        public static readonly int DALI103INSTANCE_OCPC_SET_DETECTION_RANGE = 0x25;
        public static readonly int DALI103INSTANCE_OCPC_SET_SENSITIVITY = 0x26;

        /// <summary>
        /// The occupancy queries fill 0x29 to 0x2F, the top of the 0x2_ block.
        /// </summary>
        public static readonly int DALI103INSTANCE_OCPC_QUERY_CAPABILITIES = 0x29;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_DETECTION_RANGE = 0x2A;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_SENSITIVITIES = 0x2B;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_DEAD_TIMER = 0x2C;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_HOLD_TIMER = 0x2D;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_REPORT_TIMER = 0x2E;
        public static readonly int DALI103INSTANCE_OCPC_QUERY_CATCHING =  0x2F;

        // Lightlevel sensor device type command
        public static readonly int DALI103INSTANCE_LIGHT_SET_REPORT_TIMER = 0x30;
        /// <summary>
        /// The light sensor setters take 0x30 to 0x33, the same layout the colour sensor repeats at
        /// 0x40.
        /// </summary>
        public static readonly int DALI103INSTANCE_LIGHT_SET_HYSTERESIS = 0x31;
        public static readonly int DALI103INSTANCE_LIGHT_SET_DEADTIME_TIMER = 0x32;
        public static readonly int DALI103INSTANCE_LIGHT_SET_HYSTERESIS_MIN = 0x33;

        /// <summary>
        /// The light sensor queries fill 0x3C to 0x3F, running in the reverse order of the setters
        /// above.
        /// </summary>
        public static readonly int DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS_MIN = 0x3C;
        public static readonly int DALI103INSTANCE_LIGHT_QUERY_DEADTIME_TIMER = 0x3D;
        public static readonly int DALI103INSTANCE_LIGHT_QUERY_REPORT_TIMER = 0x3E;
        public static readonly int DALI103INSTANCE_LIGHT_QUERY_HYSTERESIS = 0x3F;

        // Colour sensor device type command
        public static readonly int DALI103INSTANCE_COLOR_SET_REPORT_TIMER = 0x40;
        /// <summary>
        /// The colour sensor setters take 0x40 to 0x43; each value is the matching light sensor
        /// value plus 0x10.
        /// </summary>
        public static readonly int DALI103INSTANCE_COLOR_SET_HYSTERESIS = 0x41;
        public static readonly int DALI103INSTANCE_COLOR_SET_DEADTIME_TIMER = 0x42;
        public static readonly int DALI103INSTANCE_COLOR_SET_HYSTERESIS_MIN = 0x43;

        /// <summary>
        /// The colour sensor queries fill 0x4B to 0x4F; 0x4B has no light sensor counterpart at
        /// 0x3B.
        /// </summary>
        public static readonly int DALI103INSTANCE_COLOR_QUERY_COLOR_SENSOR = 0x4B;
        public static readonly int DALI103INSTANCE_COLOR_QUERY_HYSTERESIS_MIN = 0x4C;
        public static readonly int DALI103INSTANCE_COLOR_QUERY_DEADTIME_TIMER = 0x4D;
        public static readonly int DALI103INSTANCE_COLOR_QUERY_REPORT_TIMER = 0x4E;
        public static readonly int DALI103INSTANCE_COLOR_QUERY_HYSTERESIS = 0x4F;

        // General sensor device type command
        public static readonly int DALI103INSTANCE_GENERAL_SET_REPORT_TIMER = 0x50;
        /// <summary>
        /// The general sensor block holds the most setters, nine values from 0x50 to 0x58.
        /// </summary>
        public static readonly int DALI103INSTANCE_GENERAL_SET_ALARM_REPORT_TIMER = 0x51;
        public static readonly int DALI103INSTANCE_GENERAL_SET_HYSTERESIS = 0x52;
        public static readonly int DALI103INSTANCE_GENERAL_SET_DEADTIME_TIMER = 0x53;
        public static readonly int DALI103INSTANCE_GENERAL_SET_HYSTERESIS_MIN = 0x54;
        public static readonly int DALI103INSTANCE_GENERAL_SET_ALARM_TYPE = 0x55;
        public static readonly int DALI103INSTANCE_GENERAL_SET_MAGNITUDE = 0x56;
        public static readonly int DALI103INSTANCE_GENERAL_SET_ALARM = 0x57;
        public static readonly int DALI103INSTANCE_GENERAL_SET_ALARM_HYSTERESIS =0x58 ;

        /// <summary>
        /// The general sensor queries fill 0x5A to 0x5F; 0x59 has no entry.
        /// </summary>
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_HYSTERESIS_MIN = 0x5A;
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_DEADTIME_TIMER = 0x5B;
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_REPORT_TIMER = 0x5C;
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_ALARM_REPORT_TIMER = 0x5D;
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_HYSTERESIS = 0x5E;
        public static readonly int DALI103INSTANCE_GENERAL_QUERY_MEASUREMENT_VARIABLE = 0x5F;


        // 103 FEATURE specific command
        public static readonly int DALI103FEATURE_FEEDBACK_ACTIVATE = 0x10;
        /// <summary>
        /// The feedback setters are not declared in numeric order: SELECT_BY_GROUP 0x20 sits
        /// between 0x11 and 0x12. The full set is 0x10 to 0x18 plus 0x20.
        /// </summary>
        public static readonly int DALI103FEATURE_FEEDBACK_STOP = 0x11;
        public static readonly int DALI103FEATURE_FEEDBACK_SELECT_BY_GROUP = 0x20;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_TIMING = 0x12;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_ACT_BRIGHTNESS = 0x13;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_ACT_COLOR = 0x14;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_INACT_BRIGHTNESS = 0x15;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_INACT_COLOR = 0x16;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_ACT_VOLUME = 0x17;
        public static readonly int DALI103FEATURE_FEEDBACK_SET_ACT_PITCH = 0x18;

        /// <summary>
        /// Queries are declared in descending order from 0x4F down to 0x46. Their numbers overlap
        /// the colour sensor block 0x4B to 0x4F and the input-device queries 0x46 to 0x49, for
        /// example 0x46 is also DALI103Input_QUERY_DEVICE_CAPABILITIES.
        /// </summary>
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_CAPABILITY = 0x4F;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_ACTIVE = 0x4E;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_TIMING = 0x4D;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_ACT_BRIGHTNESS = 0x4C;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_ACT_COLOR = 0x4B;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_INACT_BRIGHTNESS = 0x4A;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_INACT_COLOR = 0x49 ;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_VOLUME = 0x48;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_PITCH = 0x47;
        public static readonly int DALI103FEATURE_FEEDBACK_QUERY_COLOR_CAPABILITY = 0x46;

    }
}
