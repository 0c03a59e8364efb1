/*
 * Declares an empty class that holds no fields or methods.
 */
using mivanor.jalrevo.util;

namespace mivanor.jalrevo.dali.config
{
    public class NXX_SerialFlashUIConfig
    {
    }
}
