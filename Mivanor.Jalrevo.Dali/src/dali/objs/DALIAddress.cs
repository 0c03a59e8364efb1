/*
 * Pairs an address number with an addressing kind and turns the pair into the first byte of a
 * command frame. The factory methods cover the common kinds: ALL and NOADDRESS get the number 0xFF
 * and UNADDRESSED gets 0xFD. Instance kinds are built with the two-argument constructor.
 */
using System;

namespace mivanor.jalrevo.dali.objs
{
    public class DALIAddress
    {
        public enum ADDRESS_TYPE { INDIVIDUAL, GROUP, ALL, UNADDRESSED, LONGADDRESS, SEARCHADDRESS, NOADDRESS,
            INSTANCE,INSTANCE_GROUP,INSTANCE_TYPE,INSTANCE_ALL }

        public int Address;
        public ADDRESS_TYPE Type;
        public static DALIAddress fromIndividualShortAddress(int v)
        {
            return new DALIAddress(v, ADDRESS_TYPE.INDIVIDUAL);
        }
        public static DALIAddress fromGroupShortAddress(int v) {
            return new DALIAddress(v, ADDRESS_TYPE.GROUP);
        }
        public static DALIAddress fromAllShortAddress() {
            return new DALIAddress(0xff, ADDRESS_TYPE.ALL);
        }
        public static DALIAddress fromUnaddressedShortAddress()
        {
            return new DALIAddress(0xFD, ADDRESS_TYPE.UNADDRESSED);
        }
        public static DALIAddress fromNoAddress()
        {
            return new DALIAddress(0xff, ADDRESS_TYPE.NOADDRESS);
        }
        /// <summary>
        /// The one-argument form always treats the number as an individual short address.
        /// </summary>
        public DALIAddress(int addr) { 
            Address=addr;
            Type=ADDRESS_TYPE.INDIVIDUAL;
        }
        public DALIAddress(int addr,ADDRESS_TYPE tp) { 
            Address=addr;
            Type=tp;
        }
        /// <summary>
        /// 生成指令用的地址头值
        /// byte0-字节值component的结构为
        ///  bit7--- 0--短地址  1--长地址
        ///  bit6--- 0--单点地址  1--群体地址
        ///   如果是长地址类型，bit5-0:
        ///   bit5--- 0--普通设备地址 1--input/application controller地址
        ///  bit4--- 保留
        ///  bit3:0--Application controller type（app-ctrl type）
        /// </summary>
        /// <returns></returns>
        public byte toCommandShortAddress() {
            // Individual addresses go into bits 1 to 6 with bit 7 clear, so 5 becomes 0x0A. Groups
            // keep five bits and set bit 7, so group 3 becomes 0x86. Instance kinds put the number
            // in the low bits under prefix 0x00, 0x80 or 0xC0. LONGADDRESS and SEARCHADDRESS fall
            // through to 0xFC, the same byte as UNADDRESSED.
            if (Type == ADDRESS_TYPE.INDIVIDUAL)
                return (byte)((Address << 1) & 0x7E);
            else if (Type == ADDRESS_TYPE.GROUP)
                return (byte)(((Address << 1) & 0x3E) | 0x80);
            else if (Type == ADDRESS_TYPE.ALL)
                return 0xFE;
            else if (Type == ADDRESS_TYPE.UNADDRESSED)
                return 0xFC;
            else if (Type== ADDRESS_TYPE.NOADDRESS)
                return 0xFF;
            else if (Type == ADDRESS_TYPE.INSTANCE)
                return (byte)(Address);
            else if (Type == ADDRESS_TYPE.INSTANCE_GROUP)
                return (byte)(0x80 | Address);
            else if (Type == ADDRESS_TYPE.INSTANCE_TYPE)
                return (byte)(0xC0 | Address);
            else if (Type == ADDRESS_TYPE.INSTANCE_ALL)
                return 0xFF;
            else
                return 0xFC;
        }
    }
}
