// Part of the stand-in host: loading of native libraries under Mono on Linux.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace Maps.Host
{
    /// <summary>
    /// libOpenCvSharpExtern carries its own libtiff, libpng and libjpeg and exports their symbols, while
    /// System.Drawing's libgdiplus links the system's. Mono loads native libraries into the global scope,
    /// so whichever copy is found first would serve both and mix two versions' structures (heap
    /// corruption on the next TIFF or PNG read). libgdiplus goes first, into the global scope, so that it
    /// and the system libraries keep their own; OpenCV is loaded with RTLD_DEEPBIND, so that it keeps its.
    /// </summary>
    public static class NativeLibraries
    {
        private const int RTLD_NOW = 2;
        private const int RTLD_DEEPBIND = 8;
        private const int RTLD_GLOBAL = 0x100;

        [DllImport("libdl.so.2")]
        private static extern IntPtr dlopen(string file, int mode);

        public static void LoadOpenCvWithOwnSymbols(params string[] folders)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return;
            }
            dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
            foreach (var folder in folders)
            {
                var path = Path.Combine(folder, "libOpenCvSharpExtern.so");
                if (File.Exists(path) && dlopen(path, RTLD_NOW | RTLD_DEEPBIND) != IntPtr.Zero)
                {
                    return;
                }
            }
        }
    }
}
