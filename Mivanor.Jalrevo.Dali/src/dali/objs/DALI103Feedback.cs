/*
 * Holds the feedback settings for one target and restores them from a saved list of strings. The
 * as* methods set the target address with the same base-plus-number rule as the static helpers in
 * the parent class. Capability and ColorCapability are bit sets over the CAPABLE_ and
 * COLOR_CAPABLE_ flags.
 */
using System.Collections.Generic;

namespace mivanor.jalrevo.dali.objs
{
    public class DALI103Feedback : DALI103Features
    {
        public static readonly int DALIINST_ALLINST = 255;
        public static readonly int DALIINST_TO_DEVICE = 254;
        public static readonly int CAPABLE_VISUAL = 1;
        public static readonly int CAPABLE_BRIGHTNESS = 2;
        public static readonly int CAPABLE_COLOR = 4;
        public static readonly int CAPABLE_AUDIO = 8;
        public static readonly int CAPABLE_VOLUME = 16;
        public static readonly int CAPABLE_PITCH = 32;
        public static readonly int CAPABLE_BRIGHTNESS_DEVICEWISED = 64;
        public static readonly int COLOR_CAPABLE_RED_AVAILABLE = 1;
        public static readonly int COLOR_CAPABLE_GREEN_AVAILABLE = 2;
        public static readonly int COLOR_CAPABLE_BLUE_AVAILABLE = 4;
        public static readonly int COLOR_CAPABLE_4LEVELS = 8;
        public static readonly int COLOR_CAPABLE_MIXABLE = 16;
        public static readonly int COLOR_CAPABLE_COLOR_DEVICEWISED = 32;
        public int TargetAddress = DALIINST_FEATURE_TODEVICE;
        /// <summary>
        /// 7 is CAPABLE_VISUAL, CAPABLE_BRIGHTNESS and CAPABLE_COLOR together (1 + 2 + 4).
        /// </summary>
        public ushort Capability = 7;
        /// <summary>
        /// 0x3f sets all six COLOR_CAPABLE_ flags, 1 through 32.
        /// </summary>
        public ushort ColorCapability = 0x3f; // new conf. to store feedback-support of available colors
        public ushort Timing = 0xff;
        public ushort ActiveBrightness = 0xff;
        public ushort ActiveColor = 1;
        public ushort InactiveColor = 4;
        public bool Activated = false;
        public ushort InactiveBrightness;
        public ushort ActiveVolume;
        public ushort ActivePitch;

        /// <summary>
        /// Reads a saved FeedbackVALS record of at least eight values. The saver writes ten values
        /// with Capability at position 1; files of eight or nine values lack it, so sh moves every
        /// later field by one only when it is present. The last value is read only when present.
        /// </summary>
        public void loadValues(List<string> values)
        {
            int sh = values.Count >= 10 ? 1 : 0;
            ushort vl;
            // TryParse writes 0 to its output on failure, so an unreadable value clears its field
            // instead of keeping the default. Here it makes Activated false.
            ushort.TryParse(values[0], out vl);
            Activated = vl != 0;
            if (sh == 1)
            {
                ushort.TryParse(values[1], out Capability);
            }
            ushort.TryParse(values[1 + sh], out Timing);
            ushort.TryParse(values[2 + sh], out ActiveBrightness);
            ushort.TryParse(values[3 + sh], out ActiveColor);
            ushort.TryParse(values[4 + sh], out InactiveBrightness);
            ushort.TryParse(values[5 + sh], out InactiveColor);
            ushort.TryParse(values[6 + sh], out ActiveVolume);
            ushort.TryParse(values[7 + sh], out ActivePitch);
            // Nine values with sh 0, or ten with sh 1, both put ColorCapability last. With only
            // eight values it keeps its current value.
            if (values.Count >= 9 + sh)
            {
                ushort.TryParse(values[8 + sh], out ColorCapability);
            }
        }

        public void asToDevice()
        {
            TargetAddress = DALIINST_FEATURE_TODEVICE;
        }

        /// <summary>
        /// Uses the parent's DALIINST_FEATURE_ALLINST (253), not DALIINST_ALLINST (255) declared in
        /// this class.
        /// </summary>
        public void asToAllInstance()
        {
            TargetAddress = DALIINST_FEATURE_ALLINST;
        }

        /// <summary>
        /// Instance 5 gives address 37.
        /// </summary>
        public void asToInstance(int inst)
        {
            TargetAddress = DALIINST_FEATURE_TOINST + inst;
        }

        public void asToInstanceGroup(int inst)
        {
            TargetAddress = DALIINST_FEATURE_TOINSTGROUP + inst;
        }

        public void asToInstanceType(int inst)
        {
            TargetAddress = DALIINST_FEATURE_TOINSTTYPE + inst;
        }
    }
}
