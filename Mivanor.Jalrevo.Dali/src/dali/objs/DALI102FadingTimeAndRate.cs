/*
 * Keeps fading settings with their defaults and maps the FadingTime index into a fixed 16-entry
 * table of times.
 */
#nullable disable
namespace mivanor.jalrevo.dali.objs;

public class DALI102FadingTimeAndRate
{
    public static readonly double[] FadingTimeRable = new double[16]
    {
        0.0,
        0.7,
        1.0,
        1.4,
        2.0,
        2.8,
        4.0,
        5.7,
        8.0,
        11.3,
        16.0,
        22.6,
        32.0,
        45.3,
        64.0,
        90.5
    };

    public ushort FadingTime = 1;

    public ushort FadingStepRate = 7;

    public ushort ExtFadingMultiplier = 0;

    public ushort ExtFadingBase = 0;

    public double getFadingTime()
    {
        // The >= 0 test always holds for a ushort; index 16 or above returns 0.0, the same as
        // index 0.
        if (FadingTime >= 0 && FadingTime < FadingTimeRable.Length)
        {
            return FadingTimeRable[FadingTime];
        }
        return 0.0;
    }
}
