namespace mivanor.jalrevo.implement.v3old
{
    /// <summary>
    /// Keys the gateway hands out for a firmware update; the reply carries Key1 at 0, Key2 at 16
    /// and Key3 at 48, and the updater writes them in that order ahead of the image.
    /// </summary>
    public class LORBETOR3UpdateKey
    {
        public byte[] Key1 = new byte[16];
        public byte[] Key2 = new byte[32];
        public byte[] Key3 = new byte[16];
    }
}
