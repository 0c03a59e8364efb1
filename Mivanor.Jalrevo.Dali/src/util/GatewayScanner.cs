/*
 * Probes a serial port to see whether a gateway answers on it. checkSerialPortType sends one
 * two-byte command on channel 0 through LORBETOR4SerialAccessImp, closes the connection whatever
 * the outcome, and maps the outcome to GATEWAY_PORT_TYPE. The private helpers build a frame by
 * hand: two 0xD5 bytes, a length, the channel, two counter bytes, the payload and a trailing byte.
 * They write it to a SerialPort opened at 115200 baud, 8N1.
 */
using System;
using System.IO.Ports;

namespace mivanor.jalrevo.util
{
    public class GatewayScanner
    {
        public static GATEWAY_PORT_TYPE checkSerialPortType(string portName)
        {
            implement.serial.LORBETOR4SerialAccessImp access = new implement.serial.LORBETOR4SerialAccessImp(portName);
            byte[] uu = new byte[2] { 0xf0, 0 };
            DateTime replyTime;
            uint serialNumber = access.sendCodes(0, uu);
            // uu is overwritten with the reply bytes, but only whether a reply arrived within the
            // 1000 timeout is used.
            bool replied = access.checkResponse(0, serialNumber, out uu, out replyTime, 1000);
            access.closeConnection();
            // This probe returns only USB_SERIAL_PORT or UNKNOWN.
            if (replied)
            {
                return GATEWAY_PORT_TYPE.USB_SERIAL_PORT;
            }
            return GATEWAY_PORT_TYPE.UNKNOWN;
        }
        public enum GATEWAY_PORT_TYPE : int
        {
            USB_SERIAL_PORT,
            USB_BLE_PORT,
            BLE_PORT,
            UNKNOWN
        }
        static void generateLORBETOR4CRCCaculate(byte[] data, bool crctype)
        {
            byte all_xor = 0;
            byte all_sum = 0;
            data[0] = 0xD5;
            data[1] = 0xD5;
            if (crctype)
            {
                data[data[2] + 2] = 0xD5;
                return;
            }
            // Covers data[2] through data[data[2] + 1], the length byte included, and stores their
            // XOR combined with their byte-wrapping sum. Example: data[2] = 3, data[3] = 1,
            // data[4] = 2 give XOR 0 and sum 6, so 6 goes to data[5].
            for (ushort nu = 0; nu < data[2]; nu++)
            {
                all_xor ^= data[nu + 2];
                all_sum += data[nu + 2];
            }
            data[data[2] + 2] = (byte)(all_xor ^ all_sum);
        }
        static uint sendLORBETOR4SerialData(SerialPort sPort, ushort channel, byte[] barys)
        {
            // The length byte holds payload + 4, so larger payloads are refused and 0 is returned.
            if (barys.Length + 5 >= 255)
            {
                return 0;
            };
            UInt32 op_counter = 1;
            byte[] sendbuf = new byte[barys.Length + 7];

            sendbuf[0] = 0xD5;
            sendbuf[1] = 0xD5;
            // Example: a 3-byte payload gives length 7 and a 10-byte frame whose last index, 9, is
            // length + 2, where the CRC helper writes.
            sendbuf[2] = (byte)(barys.Length + 4);
            sendbuf[3] = (byte)channel;
            sendbuf[4] = (byte)op_counter;
            sendbuf[5] = (byte)(op_counter >> 8);
            Array.Copy(barys, 0, sendbuf, 6, barys.Length);
            sendbuf[barys.Length + 6] = 0xD5;

            generateLORBETOR4CRCCaculate(sendbuf, true);

            // Locking on the port keeps frames written by other threads that hold the same lock
            // from interleaving.
            lock (sPort)
            {
                sPort.Write(sendbuf, 0, sendbuf.Length);
            }
            return op_counter;
        }
        static SerialPort setupPortConnection(string portName)
        {
            SerialPort port = new SerialPort
            {
                PortName = portName,
                BaudRate = 115200,
                Parity = Parity.None,
                DataBits = 8,
                StopBits = StopBits.One,
                Handshake = Handshake.None,
                // Set the read/write timeouts
                ReadTimeout = 1000,
                WriteTimeout = 1000,
                ReadBufferSize = 1024 * 100
            };
            port.Open();
            return port;
        }
    }
}
