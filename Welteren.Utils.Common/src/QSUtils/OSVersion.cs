namespace Welteren.Utils.Common.QSUtils
{
    using global::System;
    using global::System.Runtime.InteropServices;

    /// <summary>
    ///     Simple class to find out if running 32bit code on a 64bit machine.
    ///     This is just a static helper class.
    /// </summary>
    public class OSVersion
    {
        /// <summary>
        ///     Is the application 64bit code?
        /// </summary>
        public static bool Is64BitApplication => IntPtr.Size == 8;

        /// <summary>
        ///     Is the operating system 64bit?
        /// </summary>
        public static bool Is64BitOperatingSystem
        {
            // A 32-bit process cannot see the OS width from IntPtr.Size, so this checks whether
            // the process runs under WOW64.
            get
            {
                // Clearly if this is a 64bit process we must be on a 64bit OS.
                if (Is64BitApplication)
                    return true;
                // Ok, so we are a 32bit process, but is the OS 64bit?
                // Check if this process is running under WOW
                return DoesWin32MethodExist("kernel32.dll", "IsWow64Process") && IsWow64Process(GetCurrentProcess(), out var retVal) &&
                       retVal;
            }
        }

        /// <summary>
        ///     Checks if the given Win32 method exists.
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        /// <remarks>Method is static so no need to instance this class</remarks>
        private static bool DoesWin32MethodExist(string moduleName, string methodName)
        {
            // GetModuleHandle only finds modules already loaded; kernel32 always is, so no load is
            // needed.
            var moduleHandle = GetModuleHandle(moduleName);
            if (moduleHandle == IntPtr.Zero) return false;

            return GetProcAddress(moduleHandle, methodName) != IntPtr.Zero;
        }

        #region Win32 Imports

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr GetModuleHandle(string moduleName);

        /// <summary>
        /// Export names are ANSI, so the name is marshalled as LPStr even with CharSet.Auto.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetProcAddress(
            IntPtr hModule,
            [MarshalAs(UnmanagedType.LPStr)] string procName);

        [return: MarshalAs(UnmanagedType.Bool)]
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool IsWow64Process(
            IntPtr hProcess,
            out bool wow64Process
        );

        #endregion
    }
}
