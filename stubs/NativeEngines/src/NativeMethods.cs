// Stand-in for the C runtime and engine entry points that the decompiled C++/CLI wrappers call through their
// module's NativeMethods (operator new/delete, exception_ptr helpers, native object teardown).
using System;
using System.Runtime.InteropServices;

public static unsafe class NativeMethods
{
    /// <summary>operator new: uninitialised native memory of this many bytes.</summary>
    public static void* New(ulong size) => (void*)Marshal.AllocHGlobal((IntPtr)(long)size);

    /// <summary>operator delete; the size is that of the object being freed.</summary>
    public static void Delete(void* pointer, ulong size)
    {
        if (pointer != null) Marshal.FreeHGlobal((IntPtr)pointer);
    }

    /// <summary>operator delete[].</summary>
    public static void DeleteArray(void* pointer)
    {
        if (pointer != null) Marshal.FreeHGlobal((IntPtr)pointer);
    }

    /// <summary>Copies a 16-byte exception_ptr.</summary>
    public static void __ExceptionPtrCopy(void* target, void* source)
    {
        if (source == null) { __ExceptionPtrDestroy(target); return; }
        Buffer.MemoryCopy(source, target, 16, 16);
    }

    public static void __ExceptionPtrDestroy(void* target)
    {
        if (target == null) return;
        for (int i = 0; i < 16; i++) ((byte*)target)[i] = 0;
    }

    public static void ConstructSelveLixAnalyserNative(Rendario.XrayAnalysis.SelveLixAnalysis.SelveLixAnalyserNative* target) =>
        *target = Rendario.XrayAnalysis.SelveLixAnalysis.SelveLixAnalyserNative.Create();

    public static void DestroySelveLixAnalyserNative(Rendario.XrayAnalysis.SelveLixAnalysis.SelveLixAnalyserNative* target) => target->Destroy();

    /// <summary>The text of a native wide string.</summary>
    public static string MarshalAsString(std.basic_string* text) => std.basic_string.Texts[text->id];

    public static void ConstructXrayIsdx(IsdXray.XrayIsdx* target) => *target = IsdXray.XrayIsdx.Create();

    public static void DestroyXrayIsdx(IsdXray.XrayIsdx* target) => target->Destroy();
}
