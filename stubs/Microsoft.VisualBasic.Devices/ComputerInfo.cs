// Stands in for Microsoft.VisualBasic.Devices.ComputerInfo, which this runtime has only on
// Windows. It gives the one figure the engine reads, the free physical memory, from
// /proc/meminfo (MemAvailable) on this machine.
using System;
using System.IO;

namespace Microsoft.VisualBasic.Devices
{
    internal class ComputerInfo
    {
        /// <summary>
        /// Free physical memory in bytes; /proc/meminfo gives it in kilobytes.
        /// </summary>
        public ulong AvailablePhysicalMemory
        {
            get
            {
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                {
                    if (line.StartsWith("MemAvailable:", StringComparison.Ordinal))
                        return ulong.Parse(line.Substring(13).Trim().Split(' ')[0]) * 1024UL;
                }

                throw new NotSupportedException("MemAvailable");
            }
        }
    }
}
