/*
 * Fills version and unique-ID fields from fixed offsets in a reply: firmware at bytes 0 to 7, four
 * 32-bit IDs at 8 to 23, and hardware at 24 to 31.
 */
namespace mivanor.jalrevo.implement.v3old
{
    public class LORBETOR3ServerUIDAndVersion
    {
        public ushort FirmwareVersion1;
        public ushort FirmwareVersion2;
        public uint FirmwareVersionSeries;

        public ushort HardwareVersion1;
        public ushort HardwareVersion2;
        public uint HardwareVersionSeries;

        public uint UniqueID1;
        public uint UniqueID2;
        public uint UniqueID3;
        public uint UniqueID4;

        public void loadFromResult(LORBETOR3ReplyData ans)
        {
            FirmwareVersion1 = ans.asShort(0);
            FirmwareVersion2 = ans.asShort(2);
            // Each series value joins two 16-bit reads, with the higher offset as the upper half;
            // reads of 1 at offset 6 and 2 at offset 4 give 65538.
            FirmwareVersionSeries = ans.asShort(6);
            FirmwareVersionSeries = FirmwareVersionSeries << 16;
            FirmwareVersionSeries += ans.asShort(4);
            UniqueID1 = ans.asInt(8);
            UniqueID2 = ans.asInt(12);
            UniqueID3 = ans.asInt(16);
            UniqueID4 = ans.asInt(20);

            HardwareVersion1 = ans.asShort(24);
            HardwareVersion2 = ans.asShort(26);
            HardwareVersionSeries = ans.asShort(30);
            HardwareVersionSeries = HardwareVersionSeries << 16;
            HardwareVersionSeries += ans.asShort(28);
        }
    }
}
