namespace mivanor.jalrevo.configurator.daliforms.control103.AGAdvInst
{
    /// <summary>
    /// Feedback modes and instance-bank sizing for the advanced button pages.
    /// </summary>
    public class AdvanceButtonOptions
    {
        public enum FeedbackTypes : int
        {
            FEEDBACKTYPE_NONE = 0x0,
            FEEDBACKTYPE_MONO = 0x1,
            FEEDBACKTYPE_COLOR = 0x2,
            FEEDBACKTYPE_IRREMOTE = 0x3,
            FEEDBACKTYPE_NONE_EXT_SWITCH = 0x4,
            FEEDBACKTYPE_MONO_EXT_SWITCH = 0x5,
            FEEDBACKTYPE_COLOR_EXT_SWITCH = 0x6,
        }
        /// <summary>
        /// First bank index for instances, matching the 4+n offset used in ControlInstanceParser.
        /// </summary>
        public static int INP_CTRL_BANK = 4;
        public static int ExpectBankSize = 80;
    }
    /// <summary>
    /// Entries of the 2-byte command lists after the 256 level slots, in the order the lists are
    /// built (Turn On, Turn Off, Dim Up, Dim Down, Step Up, Step Down, Power Step Up/Down, then the
    /// scenes from DEVICE_GROUP_16_31 + 8); QUERY_INP_DEV_INST_TYPE is the closing "NONE" entry.
    /// </summary>
    public enum DALI_103_CMD
    {
        ON_FORCED = 256, RESET = 257, STOP = 258, STEP_UP = 259, STEP_DOWN = 260, ON_STEP_UP = 261, UP = 262, DOWN = 263,
        DEVICE_GROUP_16_31 = 256, QUERY_INP_DEV_INST_TYPE = 280,
    }
}
