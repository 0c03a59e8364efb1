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
}
