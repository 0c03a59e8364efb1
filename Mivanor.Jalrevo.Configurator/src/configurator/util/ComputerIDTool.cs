/*
 * Builds a hardware fingerprint for activation and derives an activation code from it. Each ID
 * method reads a fixed list of WMI properties from one hardware class through getKeyValues.
 * getCertificationCodes hashes the CPU, BIOS, mainboard and disk strings into a 32-character hex
 * code, caches it in GeneratedCertificationCode and returns it. getActivationCode then folds that
 * code and a sub key into a 16-character base-62 string. The same certification code and sub key
 * always give the same activation code.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;

namespace mivanor.jalrevo.configurator.util
{
    /// <summary>
    /// The class used to extract the device/computer certification code and activate code.
    /// </summary>
    public class ComputerIDTool
    {
        /// <summary>
        /// Holds the last code built by getCertificationCodes. It stays empty until that method
        /// runs once.
        /// </summary>
        public static string GeneratedCertificationCode = "";
        /// <summary>
        /// The SubKey used to generate the activation code. This field value should be remain consistent in one software project.
        /// </summary>
        public static string CertificationSubKey = "CERTIFICATION_SUBKEY_PLACEHOLDER";
        /// <summary>
        /// The plain fields formated as an array.
        /// </summary>
        private static string[] getKeyValues(string wmiClass, string[] wmiProperty)
        {
            // The result has one slot per requested property, in the same order as wmiProperty.
            // Callers join the slots in that order, so changing the property lists changes the
            // fingerprint.
            string[] rt = new string[wmiProperty.Length];
            ManagementClass mc = new ManagementClass(wmiClass);
            // Every instance of the class is visited, and a later instance with a non-null value
            // overwrites an earlier one. On a machine with two disks, each slot ends up holding
            // the last disk's non-null value.
            foreach (ManagementObject mo in mc.GetInstances())
            {
                for (int i = 0; i < wmiProperty.Length; i++)
                {
                    if (mo[wmiProperty[i]] != null)
                    {
                        rt[i] = mo[wmiProperty[i]].ToString();
                    }
                }
            }
            // Properties that no instance reported become empty strings, so callers can append
            // every slot without null checks.
            for (int i = 0; i < rt.Length; i++)
            {
                if (rt[i] == null)
                    rt[i] = "";
            }
            return rt;
        }
        /// <summary>
        /// Do not get a sigle CPU information but all of them from the computer.
        /// </summary>
        public static string[] CPUIDs()
        {
            // Changing, adding or reordering any of these property names changes the certification
            // code for every machine.
            return getKeyValues("Win32_Processor", new string[] { "Manufacturer", "Name", "Architecture", "Family", "Caption", "MaxClockSpeed", "ProcessorId" });
        }
        public static string[] BIOSIDs()
        {
            return getKeyValues("Win32_BIOS", new string[] { "Manufacturer", "SMBIOSBIOSVersion", "IdentificationCode", "SerialNumber", "ReleaseDate", "Version" });
        }
        public static string[] MainboardIDs()
        {
            return getKeyValues("Win32_BaseBoard", new string[] { "Manufacturer", "Model", "Name", "SerialNumber" });
        }
        public static string[] DiskdriveIDs()
        {
            return getKeyValues("Win32_DiskDrive", new string[] { "Manufacturer", "Model", "Signature", "TotalHeads" });
        }
        /// <summary>
        /// Get the Certification code for certification and activation usage.
        /// </summary>
        public static string getCertificationCodes()
        {
            // One builder is cleared and reused for each hardware group, so each hash covers only
            // that group's joined values.
            StringBuilder strB = new StringBuilder();
            int[] intCodes = new int[4];
            string[] cpuIDs = CPUIDs();
            strB.Clear();
            foreach (string item in cpuIDs)
            {
                strB.Append(item);
            }
            // The hash comes from string.GetHashCode, so the code is only as stable as that hash
            // is across runs and runtimes.
            intCodes[0] = strB.ToString().GetHashCode();
            string[] biosIDs = BIOSIDs();
            strB.Clear();
            foreach (string item in biosIDs)
            {
                strB.Append(item);
            }
            intCodes[1] = strB.ToString().GetHashCode();
            string[] mbIDs = MainboardIDs();
            strB.Clear();
            foreach (string item in mbIDs)
            {
                strB.Append(item);
            }
            intCodes[2] = strB.ToString().GetHashCode();
            string[] hdIDs = DiskdriveIDs();
            strB.Clear();
            foreach (string item in hdIDs)
            {
                strB.Append(item);
            }
            intCodes[3] = strB.ToString().GetHashCode();
            strB.Clear();
            // Each hash is written as uppercase hex and left-padded with zeros to 8 characters,
            // giving 32 characters in total. For example, 0x1A2B becomes "00001A2B". A negative
            // hash shows all 8 digits of its two's-complement form, so -1 becomes "FFFFFFFF".
            for (int i = 0; i < intCodes.Length; i++)
            {
                string str = intCodes[i].ToString("X2");
                for (int j = str.Length; j < 8; j++)
                {
                    strB.Append("0");
                }
                strB.Append(str);
            }
            GeneratedCertificationCode = strB.ToString();
            return GeneratedCertificationCode;
        }
        /// <summary>
        /// Get the activation code by certification code.
        /// </summary>
        public static string getActivationCode(string Certification, string subKey)
        {
            // Both inputs are reduced to byte sums, and then each sum is multiplied by every byte
            // of the other input. The order of bytes therefore only matters through the products,
            // and a zero byte cannot occur in UTF-8 text except for U+0000.
            byte[] idBtyes = Encoding.UTF8.GetBytes(Certification);
            byte[] keyBtyes = Encoding.UTF8.GetBytes(subKey);
            ulong idValue = 0;
            ulong keyValue = 0;
            for (int i = 0; i < idBtyes.Length; i++)
            {
                idValue += idBtyes[i];
            }
            for (int i = 0; i < keyBtyes.Length; i++)
            {
                keyValue += keyBtyes[i];
            }
            // These products overflow quickly and wrap modulo 2^64 in the default unchecked
            // context. The result depends on that wrapping, so enabling overflow checking would
            // make this method throw.
            for (int i = 0; i < idBtyes.Length; i++)
            {
                keyValue *= idBtyes[i];
            }
            for (int i = 0; i < keyBtyes.Length; i++)
            {
                idValue *= keyBtyes[i];
            }
            // Both values are XORed with fixed constants before encoding. Both sides that compare
            // activation codes must use the same constants.
            idValue = idValue ^ (ulong)2911650292;
            keyValue = keyValue ^ (ulong)2547721007;
            StringBuilder strB = new StringBuilder();
            // Emits 8 base-62 digits, least significant first, using 0-9, A-Z, then a-z. For
            // example, a value of 63 gives 63 % 62 = 1, then 1, then zeros, which reads
            // "11000000". Bits above 62^8 are dropped.
            for (int i = 0; i < 8; i++)
            {
                byte bt = (byte)(idValue % 62);
                idValue /= 62;
                if (bt < 10)
                    strB.Append((char)('0' + bt));
                else if (bt < 36)
                    strB.Append((char)('A' + bt - 10));
                else
                    strB.Append((char)('a' + bt - 10 - 26));
            }
            // Appends the key half in the same way, so the result is always 16 characters: 8 from
            // idValue followed by 8 from keyValue.
            for (int i = 0; i < 8; i++)
            {
                byte bt = (byte)(keyValue % 62);
                keyValue /= 62;
                if (bt < 10)
                    strB.Append((char)('0' + bt));
                else if (bt < 36)
                    strB.Append((char)('A' + bt - 10));
                else
                    strB.Append((char)('a' + bt - 10 - 26));
            }
            return strB.ToString();
        }

        /// <summary>
        /// Get the information of the computer's all the disk drives.
        /// </summary>
        private void GetAllDiskDrives()
        {
            // Create WMI Object for Disk Drive information
            ManagementObjectSearcher diskDriveSearcher =  new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

            foreach (ManagementObject queryObj in diskDriveSearcher.Get())
            {
                string model = queryObj["Model"].ToString();
                string interfaceType = queryObj["InterfaceType"].ToString();
                string caption = queryObj["Caption"].ToString();
                string serialNo = queryObj.GetPropertyValue("SerialNumber").ToString();
            }
        }
        private void GetAllProcessor()
        {
            // Create WMI Object for Processor information
            ManagementObjectSearcher processorSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            foreach(ManagementObject queryObj in processorSearcher.Get())
            {
                string architecture = queryObj["Architecture"].ToString();
                string caption = queryObj["Caption"].ToString();
                string family = queryObj["Family"].ToString();
                string serialNo = queryObj.GetPropertyValue("ProcessorId").ToString();

            }
        }  
    }          
}
