/*
 * Collects hardware identification strings from WMI through System.Management for the processor,
 * BIOS, baseboard and disk drives. Each public static method names one WMI class and a property
 * list and returns, through getKeyValues, one string per property in the same order.
 */
using System;
using System.Management;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    public class ComputerIDUI
    {
        #region STATIC
        /// <summary>
        /// Enumerates every instance of wmiClass and copies each requested property as text into
        /// the slot with the same index. When there are several instances, a later non-null value
        /// overwrites an earlier one, so with two disks each slot holds the value from the last
        /// disk that reports it. A property no instance reports ends as an empty string, not null.
        /// </summary>
        private static string[] getKeyValues(string wmiClass, string[] wmiProperty)
        {
            string[] arr = new string[wmiProperty.Length];
            ManagementClass mc = new ManagementClass(wmiClass);
            foreach (ManagementObject mo in mc.GetInstances())
            {
                for (int i = 0; i < wmiProperty.Length; i++)
                {
                    if (mo[wmiProperty[i]] != null)
                    {
                        arr[i] = mo[wmiProperty[i]].ToString();
                    }
                }
            }
            //null 제거
            for (int i = 0; i < arr.Length; i++) { if (arr[i] == null) arr[i] = ""; }
            return arr;
        }
        public static string[] CPUIDs()
        {
            // The result order follows this array: index 0 is Manufacturer and index 6 is
            // ProcessorId.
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
        #endregion

        /// <summary>
        /// Queries all Win32_DiskDrive instances and reads four properties from each into local
        /// variables.
        /// </summary>
        private void GetAllDiskDrives()
        {
            // Get the Win32_DiskDrive object
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");

            // Loop through each physical disk found
            foreach (ManagementObject disk in searcher.Get())
            {
                string model = disk["Model"].ToString();
                string interfaceType = disk["InterfaceType"].ToString();
                string mediaType = disk["Caption"].ToString();
                string serialNumber = disk.GetPropertyValue("SerialNumber").ToString();
            }

        }

        private void GetAllProcessor()
        {
            // Get the Win32_Processor object
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            // Loop through each processor found
            foreach (ManagementObject processor in searcher.Get())
            {
                string architecture = processor["Architecture"].ToString();
                string name = processor["Caption"].ToString();
                string family = processor["Family"].ToString();
                string serialNumber = processor.GetPropertyValue("ProcessorId").ToString();
            }
        }
    }
}
