using System;
using System.Runtime.InteropServices;

namespace Welteren.Utils.Common.System
{
    /// <summary>
    /// Reads machine memory through the Win32 GlobalMemoryStatusEx call.
    /// </summary>
    public class SystemEnvironment
    {
        public static double PhysicalMemoryGB
        {
            get
            {
                // Stays 0 if the call fails, so the property then reports 0 GB.
                UInt64 gb = 0;

                var mso = new MEMORYSTATUSEX();

                // If the GlobalMemoryStatusEx call succeeds, gb is set
                // to the amount of physical mem
                if (MEMORYSTATUSEX.GlobalMemoryStatusEx(mso))
                {
                    gb = mso.ullTotalPhys;
                }

                // Converts bytes to binary gigabytes: 17,179,869,184 bytes gives 16.0.
                return (gb / 1024.0 / 1024.0 / 1024.0);
            }
        }

        // From https://www.pinvoke.net/default.aspx/Structures.MEMORYSTATUSEX
        // Interop types. The class layout reflects the
        // unmanaged structure expected by the functions
        // that return these structures.
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        class MEMORYSTATUSEX
        {
            // The length field must be set to the size of this data structure.
            public uint dwLength;

            // The next field is an indicator of how much physical memory is being used. 
            // Ranges from 0 to 100, where 0 indicates no memory load and 100 indicates full memory load.
            public uint dwMemoryLoad;

            // Extension field to support memory sizes > 4 GB (Windows NT 5.0 and higher)
            public UInt64 ullTotalPhys;
            public UInt64 ullAvailPhys;
            public UInt64 ullTotalPageFile;
            public UInt64 ullAvailPageFile;
            public UInt64 ullTotalVirtual;
            public UInt64 ullAvailVirtual;
            public UInt64 ullAvailExtendedVirtual;

            /// <summary>
            /// The struct is passed as a class by reference with In and Out so Windows can fill it
            /// in.
            /// </summary>
            [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
            [return: MarshalAs(UnmanagedType.Bool)]
            internal static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX lpBuffer);

            public MEMORYSTATUSEX()
            {
                // Windows rejects the call unless dwLength holds the structure size, so the
                // constructor sets it.
                this.dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
            }

        }
    }
}
