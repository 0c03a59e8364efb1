/*
 * Holds shared constants and turns an instance, instance group or instance type number into a
 * feature address by adding it to a fixed base of 32, 160 or 96. Instance 3 gives 35, group 3
 * gives 163 and type 3 gives 99. Numbers from 0 to 63 keep each result below the next base.
 */
namespace mivanor.jalrevo.dali.objs
{
    public abstract class DALI103Features
    {
        public static readonly ushort FEEDBACK_TYPE = 32;
        public static readonly ushort MANUAL_CONFIG_TYPE = 33;
        public static readonly int DALIINST_FEATURE_TOINST = 32;
        public static readonly int DALIINST_FEATURE_TOINSTGROUP = 160;
        public static readonly int DALIINST_FEATURE_TOINSTTYPE = 96;
        public static readonly int DALIINST_FEATURE_ALL = 249;
        public static readonly int DALIINST_FEATURE_ALLINST = 253;
        public static readonly int DALIINST_FEATURE_TODEVICE = 252;

        public static int getInstanceFeatureAddress(int inst)
        {
            return DALIINST_FEATURE_TOINST + inst;
        }

        public static int getInstanceGroupFeatureAddress(int inst)
        {
            return DALIINST_FEATURE_TOINSTGROUP + inst;
        }

        public static int getInstanceTypeFeatureAddress(int inst)
        {
            return DALIINST_FEATURE_TOINSTTYPE + inst;
        }
    }
}
