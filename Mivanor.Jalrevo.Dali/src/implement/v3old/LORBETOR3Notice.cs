/*
 * Empty base type for the notices listed in a grid message.
 */
namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3Notice
    {
        public LORBETOR3Notice()
        {
        }
    }
}
