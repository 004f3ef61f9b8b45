/*
 * Gathers machine details as display strings: the OS caption through WMI, the CPU name from the
 * registry, physical memory in megabytes, drive listings and network adapter summaries. Each
 * method queries the system anew and keeps no state. GetNbDisk and GetDiskByIndex each call
 * DriveInfo.GetDrives separately, so an index only lines up if the set of drives does not change
 * between the two calls.
 */
using System;
using System.IO;
using System.Management;
using System.Linq;

using System.Net.NetworkInformation;

namespace Ralvero.Core.Syst
{
    public class Computer
    {
        /// <summary>
        /// Field separator for the string built by GetDiskByIndex.
        /// </summary>
        public const char Separator = ';';

        public static string GetOsVersion()
        {
            // First throws if the query returns no instance; only a null Caption on the first
            // instance maps to "Unknown".
            object result = (
                from x in new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem").Get().OfType<ManagementObject>()
                select x.GetPropertyValue("Caption")
            ).First();
            if (result == null) return "Unknown";

            return result.ToString();
        }

        public static string GetCpuModel()
        {
            // Reads the name of processor entry 0 only.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0").GetValue("ProcessorNameString").ToString();
        }

        public static int GetMemoryMb()
        {
            ManagementClass mc = new ManagementClass("Win32_ComputerSystem");
            foreach (ManagementObject item in mc.GetInstances())
            {
                // Returns on the first instance: bytes are divided by 1,048,576 and rounded, so
                // 17,179,869,184 bytes gives 16384. With no instance at all the result is -1.
                return (int)Math.Round(Convert.ToDouble(item.Properties["TotalPhysicalMemory"].Value) / (1024d * 1024d), 0);
            }
            return -1;
        }

        public static string GetDiskInfo()
        {
            DriveInfo[] diskModel = DriveInfo.GetDrives();
            string disk = "";

            foreach (DriveInfo d in diskModel)
            {
                if (disk != "") { disk += " "; }
                // Each entry looks like "C:\ (C:\ Fixed Size=465GB Free=100GB)", with entries
                // separated by one space.
                disk += d.Name + " (";

                //Directory ex:"C:\"
                disk += d.RootDirectory.FullName + " " + d.DriveType.ToString();

                try
                {
                    // Integer division truncates to whole gigabytes, so 500,000,000,000 bytes
                    // gives 465. A drive that is not ready throws here and is shown as Size=?
                    // Free=?.
                    int size = (int)(d.TotalSize / (1024 * 1024 * 1024));
                    int freeSpace = (int)(d.TotalFreeSpace / (1024 * 1024 * 1024));
                    disk += " Size=" + size.ToString() + "GB Free=" + freeSpace.ToString() + "GB";
                }
                catch
                {
                    disk += " Size=? Free=?";
                }
                disk += ")";
            }

            if (disk.Trim() == "")
                disk = "Error";

            return disk;
        }
        public static int GetNbDisk()
        {
            return DriveInfo.GetDrives().Count();
        }

        public static string GetDiskByIndex(int i)
        {
            DriveInfo[] diskModel = DriveInfo.GetDrives();
            string disk = "";
            {
                // An index outside the drive array throws here, outside any try block; on success
                // the result looks like "C:\;Fixed;465;100".
                DriveInfo d = diskModel[i];
                try
                {
                    disk += d.Name + Computer.Separator;
                }
                catch
                {
                    disk += "?" + Computer.Separator;
                }

                try
                {
                    disk += d.DriveType.ToString() + Computer.Separator;
                }
                catch
                {
                    disk += "?" + Computer.Separator;
                }

                //Size
                try
                {

                    int size = (int)(d.TotalSize / (1024 * 1024 * 1024));
                    int freeSpace = (int)(d.TotalFreeSpace / (1024 * 1024 * 1024));
                    disk += size.ToString() + Computer.Separator;
                    disk += freeSpace.ToString();
                }
                catch
                {
                    disk += "?" + Computer.Separator + "?";
                }
            }

            if (disk.Trim() == "")
                disk = "Error";

            return disk;
        }

        public static string GetNetWorkInterfaces()
        {
            string interfaces = null;

            NetworkInterface[] aniNICS = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface current_nic in aniNICS)
            {
                // Each adapter becomes Type-MAC-Speed-Status, with Speed in bits per second, and
                // adapters are joined by spaces; with no adapters the method returns null.
                if (interfaces == null)
                    interfaces = current_nic.NetworkInterfaceType.ToString() + '-' + current_nic.GetPhysicalAddress().ToString() + '-' +
                                          current_nic.Speed.ToString() + '-' + current_nic.OperationalStatus.ToString();
                else
                    interfaces += " " + current_nic.NetworkInterfaceType.ToString() + '-' + current_nic.GetPhysicalAddress().ToString() + '-' +
                                        current_nic.Speed.ToString() + '-' + current_nic.OperationalStatus.ToString();
            }
            return interfaces;
        }
    }
}
