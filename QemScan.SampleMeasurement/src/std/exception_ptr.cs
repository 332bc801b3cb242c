/*
 * Gives managed code a 16-byte sequential value laid out as a native exception pointer, whose copy
 * and destroy go to native helpers. CopyFrom does nothing for a null target, and
 * NativeCopyHelper.CopyFrom copies nothing.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct exception_ptr
    {
        private long __ptr;

        public static unsafe void CopyFrom(exception_ptr* target, exception_ptr* source)
        {
            if (target != null)
                NativeMethods.__ExceptionPtrCopy(target, source);
        }

        public static unsafe void Destroy(exception_ptr* target)
        {
            NativeMethods.__ExceptionPtrDestroy(target);
        }
    }

    [NativeCppClass]
    internal struct NativeCopyHelper
    {
        public static unsafe void CopyFrom(NativeCopyHelper* target, NativeCopyHelper* source)
        {
        }
    }
}
