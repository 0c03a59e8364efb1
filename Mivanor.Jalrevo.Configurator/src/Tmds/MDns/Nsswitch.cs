/*
 * Holds DNS record class and type codes, record section identifiers, and plain structs for a
 * question, a resource record header and SRV record data.
 */
namespace Tmds.MDns
{
    internal enum RecordClass
    {
        Internet = 1,
        All = 255,
    }

    internal enum RecordType
    {
        A = 1,
        PTR = 12,
        TXT = 16,
        AAAA = 28,
        SRV = 33,
        /// <summary>
        /// 255 is the standard DNS query value that matches any record type.
        /// </summary>
        All = 255,
    }

    internal struct Question
    {
        public Name QName;
        public RecordType QType;
        public RecordClass QClass;
    }

    internal enum RecordSection
    {
        Answer = 0,
        Authority = 1,
        Additional = 2,
    }

    internal struct RecordHeader
    {
        public Name Name;
        public RecordType Type;
        public RecordClass Class;
        public uint Ttl;
        /// <summary>
        /// Byte count of the record data that follows this header.
        /// </summary>
        public ushort DataLength;
    }

    internal struct SrvRecord
    {
        public ushort Priority;
        public ushort Weight;
        public ushort Port;
        public Name Target;
    }
}
