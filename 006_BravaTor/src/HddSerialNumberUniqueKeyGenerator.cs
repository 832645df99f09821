using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using BravaTor.Interfaces;

namespace BravaTor
{
    /// <summary>
    /// The unique key of this machine, 12 hex digits: the serial number of the system disk's volume where the OS
    /// gives one (Windows), else the start of the machine id (/etc/machine-id).
    /// </summary>
    public class HddSerialNumberUniqueKeyGenerator : ISerialNumberUniqueKeyGenerator
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags, StringBuilder fileSystemNameBuffer, int nFileSystemNameSize);

        public string GetUniqueKey()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                uint serial, maximumComponentLength, fileSystemFlags;
                string systemDrive = Path.GetPathRoot(Environment.SystemDirectory);
                if (GetVolumeInformation(systemDrive, null, 0, out serial, out maximumComponentLength, out fileSystemFlags, null, 0))
                {
                    return serial.ToString("X12");
                }
            }

            return File.ReadAllText("/etc/machine-id").Trim().Substring(0, 12).ToUpper();
        }
    }
}
