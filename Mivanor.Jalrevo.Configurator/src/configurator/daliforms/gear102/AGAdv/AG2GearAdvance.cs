namespace mivanor.jalrevo.configurator.daliforms.gear102.AGAdv
{
    public class AG2GearAdvance
    {
        /// <summary>
        /// Picks the groups the PWM driver page shows (its optMode): the built-in registers show the
        /// frequency only, the mono driver adds the special lamp and protection groups, the colour
        /// driver adds the protection group. The values are inferred from the names and the optMode
        /// groups; nothing in the code gives them.
        /// </summary>
        public enum AG2GearDriverSelectTypes
        {
            BUILD_IN_DEFINED_PWM_FREQ_REGISTERS = 0,
            CV_Mono_TSAIHREN_71176 = 1,
            CV_Colour_TSAIHREN_71180 = 2
        }
    }

    public class MonoPWMWorker
    {
        /// <summary>
        /// Base of the queued write codes of the PWM driver page: the code is this base plus the
        /// offset in memory bank 3. The value is inferred: any base works that keeps the codes apart.
        /// </summary>
        public const int DALI_WRITE_OFFSET = 0x300;
    }
}
