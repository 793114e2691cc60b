/*
 * Builds a plain-text diagnostic report about the host machine and the current process. GetInfo
 * puts the sections together in a fixed order: environment and drive facts, then several WMI
 * classes dumped property by property, then process memory counters and total installed RAM.
 * GetMemSizeStr turns the byte counts from the memory and drive sections into readable units.
 * SystemInformation and DeviceInformation catch their own exceptions, so a failing section gives
 * partial or empty text. Memoria has no such guard, so its errors reach the caller of GetInfo.
 */
using System;
using System.Text;
using WelvoZo.Corporativo.Infrastructure;
using System.Management;
using System.Diagnostics;
using System.IO;

namespace WelvoZo.Corporativo.Module.Configuracao.Info
{
    public class MachineInfo
    {
        /// <summary>
        /// Reads six 64-bit memory counters of the current process, then adds up the Capacity of
        /// every Win32_PhysicalMemory instance to get the total installed RAM.
        /// </summary>
        private string Memoria()
        {
            StringBuilder sb = new StringBuilder(String.Empty);

            // Process is disposable, and the using block releases its handle once the counters
            // have been read.
            using (Process me = Process.GetCurrentProcess())
            {
                sb.AppendFormat("{0}: {1}\n", "PagedMemorySize64", GetMemSizeStr(me.PagedMemorySize64));
                sb.AppendFormat("{0}: {1}\n", "PagedSystemMemorySize64", GetMemSizeStr(me.PagedSystemMemorySize64));
                sb.AppendFormat("{0}: {1}\n", "PeakPagedMemorySize64", GetMemSizeStr(me.PeakPagedMemorySize64));
                sb.AppendFormat("{0}: {1}\n", "PeakVirtualMemorySize64", GetMemSizeStr(me.PeakVirtualMemorySize64));
                sb.AppendFormat("{0}: {1}\n", "PeakWorkingSet64", GetMemSizeStr(me.PeakWorkingSet64));
                sb.AppendFormat("{0}: {1}\n", "PrivateMemorySize64", GetMemSizeStr(me.PrivateMemorySize64));
            }

            double capacity = 0;
            using (ManagementObjectSearcher q = new ManagementObjectSearcher("SELECT Capacity FROM Win32_PhysicalMemory"))
            using (ManagementObjectCollection results = q.Get())
            {
                foreach (ManagementObject w in results)
                {
                    // Disposes each ManagementObject as soon as its capacity has been added,
                    // rather than leaving every instance open until the loop ends.
                    using (w)
                    {
                        // Each memory module adds its size in bytes. For example, two modules of
                        // 8589934592 bytes sum to 17179869184, which GetMemSizeStr shows as "16
                        // GB".
                        capacity += Convert.ToDouble(w.Properties["Capacity"].Value);
                    }
                }
            }
            sb.AppendFormat("{0}: {1}\n", "Capacity", GetMemSizeStr(capacity));

            return sb.ToString();
        }

        /// <summary>
        /// Divides by 1024 until the value drops below 1024 or the PB unit is reached. For example,
        /// 1536 takes one division to 1.5 and gives "1.5 KB", while 500 stays "500 B". Values
        /// beyond the PB range stay in PB with a larger number, and negative values skip the loop
        /// and show as B. The format shows at most two decimals and drops trailing zeros.
        /// </summary>
        private string GetMemSizeStr(double value)
        {
            string[] sizes = { "B", "KB", "MB", "GB", "TB", "PB" };
            double len = value;
            int order = 0;
            while (len >= 1024 && order + 1 < sizes.Length)
            {
                order++;
                len = len / 1024;
            }
            return String.Format("{0:0.##} {1}", len, sizes[order]);
        }

        /// <summary>
        /// Each section is built by its own call in the order written, so Win32_Processor is
        /// queried twice. An exception from Memoria aborts the whole report.
        /// </summary>
        public string GetInfo()
        {
            return "\n*************>> SystemInformation\n" + SystemInformation() +
                "\n\n*************>> Win32_Processor\n" + DeviceInformation("Win32_Processor") +
                "\n\n\n\n*************>> Win32_LogicalDisk\n" + DeviceInformation("Win32_LogicalDisk") +
                "\n\n\n\n*************>> Win32_VideoController\n" + DeviceInformation("Win32_VideoController") +
                "\n\n\n\n*************>> Win32_MemoryDevice\n" + DeviceInformation("Win32_MemoryDevice") +
                "\n\n\n\n*************>> Win32_ComputerSystem\n" + DeviceInformation("Win32_ComputerSystem") +
                "\n\n\n\n*************>> Win32_Processor\n" + DeviceInformation("Win32_Processor") +
                "\n\n\n\n*************>> Memoria\n" + Memoria();
        }

        /// <summary>
        /// The outer catch returns whatever was appended before a failure, so an error partway
        /// through cuts off the later lines but keeps the earlier ones.
        /// </summary>
        private string SystemInformation()
        {
            StringBuilder sb = new StringBuilder(String.Empty);

            try
            {
                sb.AppendFormat("Operation System:  {0}\n", Environment.OSVersion);
                if (Environment.Is64BitOperatingSystem)
                {
                    sb.AppendFormat("\t\t  64 Bit Operating System\n");
                }
                else
                {
                    sb.AppendFormat("\t\t  32 Bit Operating System\n");
                }

                sb.AppendFormat("SystemDirectory:  {0}\n", Environment.SystemDirectory);
                sb.AppendFormat("ProcessorCount:  {0}\n", Environment.ProcessorCount);
                sb.AppendFormat("UserDomainName:  {0}\n", Environment.UserDomainName);
                sb.AppendFormat("UserName: {0}\n", Environment.UserName);

                sb.AppendFormat("LogicalDrives:\n");
                foreach (DriveInfo di in DriveInfo.GetDrives())
                {
                    // A drive that is not ready throws when VolumeLabel or the sizes are read. All
                    // format arguments are evaluated before AppendFormat writes anything, so a
                    // failing drive adds no partial block and the loop moves on to the next one.
                    try
                    {
                        sb.AppendFormat("\t Drive: {0}\n" +
                            "\t\t VolumeLabel: {1}\n" +
                            "\t\t DriveType: {2}\n" +
                            "\t\t DriveFormat: {3}\n" +
                            "\t\t TotalSize: {4}\n" +
                            "\t\t AvailableFreeSpace: {5}\n"
                        , di.Name
                        , di.VolumeLabel
                        , di.DriveType
                        , di.DriveFormat
                        , GetMemSizeStr(di.TotalSize)
                        , GetMemSizeStr(di.AvailableFreeSpace)
                        );
                    }
                    catch
                    {
                    }
                }

                sb.AppendFormat("SystemPageSize:  {0}\n", Environment.SystemPageSize);
                sb.AppendFormat("Version:  {0}", Environment.Version);
            }
            catch
            {
            }

            return sb.ToString();

        }

        /// <summary>
        /// Takes the property list from the WMI class definition, then writes one "Name:  value"
        /// line per property for every instance, with a blank line between instances. A bad class
        /// name or a failed query ends in the outer catch, which returns the text built so far,
        /// possibly empty.
        /// </summary>
        private string DeviceInformation(string classeWmi)
        {
            StringBuilder sb = new StringBuilder(String.Empty);

            try
            {
                using (ManagementClass mc = new ManagementClass(classeWmi))
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    PropertyDataCollection pdc = mc.Properties;

                    foreach (ManagementObject q in moc)
                    {
                        using (q)
                        {
                            foreach (PropertyData s in pdc)
                            {
                                try
                                {
                                    // A property whose value is null throws on ToString; the catch
                                    // then leaves that property out of the instance's block.
                                    sb.AppendLine(s.Name + ":  " + q.Properties[s.Name].Value.ToString());
                                }
                                catch
                                {
                                }
                            }

                            sb.AppendLine();
                        }
                    }
                }
            }
            catch
            {
            }

            return sb.ToString();
        }
    }
}
