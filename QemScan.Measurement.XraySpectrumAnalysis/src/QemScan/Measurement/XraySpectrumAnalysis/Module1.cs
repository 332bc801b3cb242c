/*
 * Declares native functions as static members of this internal unsafe partial class and adds a few
 * managed helpers built on them. The native functions pass raw pointers to Spectrum,
 * TemplateSpectrum, XrayAnalysisEngine, IterativeLeastSquaresAnalysisNative and
 * ZafCorrectionNative, and to std stream, string and record types, so every caller must keep that
 * memory alive and laid out as the native side expects for the whole call. The managed helpers map
 * ErrorRefinement to and from its native twin, turn a percentage confidence into a fraction, and
 * build classification spectra. A spectrum is built either from managed arrays or by reading beam,
 * resolution, FWHM, live time, real time and zero-peak offset from a native Spectrum pointer. The
 * members shown keep no state of their own, so each call stands alone. Warning 1591, the missing
 * XML documentation warning, is turned off here and restored after the namespace closes.
 */
#pragma warning disable 1591

namespace QemScan.Measurement.XraySpectrumAnalysis
{
    internal unsafe partial class Module1
    {
        #pragma warning disable 1591

        /// <summary>
        /// Takes a UTF-16 char pointer with its length, an sbyte output pointer with its capacity,
        /// and two more pointers for a substitute character and a flag reporting whether it was
        /// used; the int result is the only outcome it reports. Cdecl means the caller pops the
        /// arguments after the call. SetLastError makes the runtime save the native error code
        /// right after the call, so Marshal.GetLastWin32Error must be read before any other interop
        /// call replaces it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* narrowText, int narrowLength, sbyte* defaultChar, int* usedDefaultChar);

        /// <summary>
        /// Takes a narrow sbyte text pointer and returns nothing, so a caller gets no report back.
        /// Whether the pointer may be used again afterwards depends wholly on the contract of the
        /// call that produced it, since nothing here tracks ownership.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void FreeNarrowString(sbyte* text);

        /// <summary>
        /// The @ prefix lets the C# keyword new serve as the member name. There is no DllImport;
        /// MethodImpl Unmanaged marks the body as unmanaged, and PreserveSig keeps the signature
        /// exactly as written with no HRESULT rewriting. The ulong argument is a size and the
        /// untyped void* result must be cast by the caller, who then holds it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void* @new(ulong size);

        /// <summary>
        /// Takes an untyped exception object and a _s__ThrowInfo pointer describing it. A native
        /// exception raised across managed frames reaches managed code as an SEHException rather
        /// than a typed managed exception, so managed catch blocks that test for specific types
        /// will not match it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

        /// <summary>
        /// Has no arguments, no result and no pointer in its signature, which is why it is the one
        /// import here declared without unsafe besides _invalid_parameter_noinfo further down; it
        /// can only act through side effects.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern void _invalid_parameter_noinfo_noreturn();

        /// <summary>
        /// Takes the block pointer and a ulong size as separate arguments, so the caller has to
        /// carry the size alongside the pointer from wherever the block came from. Like delete
        /// below, it pairs a pointer with a size, while FreeBlock takes the pointer alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void FreeSizedBlock(void* block, ulong size);

        /// <summary>
        /// Takes a single __std_exception_data pointer; it works on the same record type that
        /// __std_exception_copy fills, so a destination record written there is the kind of record
        /// handed here.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void __std_exception_destroy(__std_exception_data* data);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void delete(void* block, ulong size);

        /// <summary>
        /// Source comes first and destination second, the reverse order of memmove and CopySpectrum
        /// in this file; swapping the two arguments would write over the record meant to be read.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

        /// <summary>
        /// Receives caller-supplied storage for a ZafFactorNative together with a ulong index and
        /// three doubles, and returns a pointer of the same type as its first argument. The storage
        /// is provided by the caller, not obtained inside this declaration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafFactorNative* InitZafFactor(Rendario.EdsAnalysis.ZafCorrections.ZafFactorNative* factor, ulong index, double firstValue, double secondValue, double thirdValue);

        /// <summary>
        /// Returns an untyped pointer for a ulong size. FreeBlock, just below, takes only a
        /// pointer, whereas FreeSizedBlock and delete also need a size, so the size has to be known
        /// at release time only when using those two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void* AllocateBlock(ulong size);

        /// <summary>
        /// Takes only the block pointer and returns nothing, so no failure can be reported back to
        /// the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void FreeBlock(void* block);

        /// <summary>
        /// Reports a yes/no state of a std.ios_base stream. MarshalAs U1 makes the runtime read the
        /// result as one byte with nonzero meaning true; the default bool marshalling reads four
        /// bytes, which would pick up unrelated bytes alongside the one the native side set.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IosFail(std.ios_base* stream);

        /// <summary>
        /// Returns the stream's state as an int, the full value of which IosFail above condenses
        /// into a single bool.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int IosRdstate(std.ios_base* stream);

        /// <summary>
        /// Returns a long offset for the stream, wide enough for positions beyond the 32-bit range.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern long IosGetOffset(std.ios_base* stream);

        /// <summary>
        /// Takes the target offset as a long and also returns a long; the returned value is the
        /// caller's only feedback from the call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern long IosSetOffset(std.ios_base* stream, long offset);

        /// <summary>
        /// Takes a std.NativeFacet pointer and returns nothing; the facet storage itself stays with
        /// the caller, the same way InitFacetFromStream below is handed storage to fill.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void DestroyFacet(std.NativeFacet* facet);

        /// <summary>
        /// Takes an iterator and a uint size and returns a pointer of the same iterator type, so
        /// calls can be chained on the result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStringIterator* ReserveBuffer(std.NativeStringIterator* iterator, uint size);

        /// <summary>
        /// Takes a std.NativeStringBuffer pointer and returns nothing; it is the counterpart of
        /// ConstructStringBuffer below, which is handed the same type of storage.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void DestroyStringBuffer(std.NativeStringBuffer* buffer);

        /// <summary>
        /// Takes a std.NativeStreamBuffer pointer and returns nothing, mirroring
        /// DestroyStringBuffer for the stream type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void DestroyStreamBuffer(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Receives storage for a facet, the stream it is built from and an int mode, and returns a
        /// facet pointer; the stream has to outlive any use of the facet that reads from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeFacet* InitFacetFromStream(std.NativeFacet* facet, std.NativeStreamBuffer* stream, int mode);

        /// <summary>
        /// Takes storage for a string buffer and returns a pointer of the same type; the caller
        /// supplies and keeps the memory.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStringBuffer* ConstructStringBuffer(std.NativeStringBuffer* buffer);

        /// <summary>
        /// The result is an sbyte, so byte values above 127 arrive negative, e.g. 0xC8 comes back
        /// as -56; cast to byte to get the 0 to 255 range before comparing with character codes.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte ReadBufferByte(std.NativeStringBuffer* buffer);

        /// <summary>
        /// Returns the stream buffer associated with a string buffer, linking the string-buffer
        /// calls to the stream-pointer calls below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStreamBuffer* GetBufferStream(std.NativeStringBuffer* buffer);

        /// <summary>
        /// Takes an int flag selector and a bool value; MarshalAs U1 sends the bool as a single
        /// byte rather than the default four-byte form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetBufferFlag(std.NativeStringBuffer* buffer, int flag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Returns the begin pointer of the stream's range; together with GetStreamCurrent and
        /// GetStreamEnd it gives the three values SetStreamPointers takes back.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamBegin(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Takes begin, current and end as plain sbyte pointers in that order; nothing in the
        /// signature checks that begin is not past current or current past end, so callers must
        /// keep that order themselves.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetStreamPointers(std.NativeStreamBuffer* stream, sbyte* begin, sbyte* current, sbyte* end);

        /// <summary>
        /// Returns the current pointer of the stream's range, the middle value passed to
        /// SetStreamPointers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamCurrent(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Returns the end pointer, the last value passed to SetStreamPointers and SetStreamRange.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamEnd(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Returns a further sbyte pointer for the stream, separate from the begin, current and end
        /// trio.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamLimit(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Returns yet another sbyte pointer for the stream; like the getters above it hands out
        /// raw addresses that stay valid only while the stream's storage does.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamBase(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Takes an iterator and returns a pointer of the same type, which allows the result to be
        /// used directly in a further call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStringIterator* IncrementStringIterator(std.NativeStringIterator* iterator);

        /// <summary>
        /// Takes an iterator and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void ResetStringIterator(std.NativeStringIterator* iterator);

        /// <summary>
        /// Produces an iterator pointer from a string buffer; the iterator refers into that buffer,
        /// so the buffer must outlive it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStringIterator* MakeStringIterator(std.NativeStringBuffer* buffer);

        /// <summary>
        /// Takes only a begin and an end pointer, unlike SetStreamPointers which also takes a
        /// current position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetStreamRange(std.NativeStreamBuffer* stream, sbyte* begin, sbyte* end);

        /// <summary>
        /// Takes a stream pointer and returns a pointer of the same type.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeStreamBuffer* AdvanceStream(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Returns an sbyte pointer for the stream's position.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetStreamPosition(std.NativeStreamBuffer* stream);

        /// <summary>
        /// Sends one sbyte to the stream and returns an int; the argument is signed, so characters
        /// above 127 have to be passed as their negative sbyte form.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int PutStreamChar(std.NativeStreamBuffer* stream, sbyte character);

        /// <summary>
        /// Uses long for both the count and the result, so sizes beyond the int range can be
        /// expressed; data points at count sbytes owned by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern long WriteStreamBytes(std.NativeStreamBuffer* stream, sbyte* data, long count);

        /// <summary>
        /// Takes the engine, a std.NativeAnalysisBuffer and a spectrum, and returns nothing, so any
        /// outcome has to be read back through those objects or later engine calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void RunXrayAnalysis(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeAnalysisBuffer* buffer, Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Returns a double read from a spectrum pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetSpectrumCoefficient(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Returns an int and also writes through a NativeRecord24B pointer that the caller
        /// provides and must keep valid for the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int RunEngineWithResult(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeRecord24B* result);

        /// <summary>
        /// Takes a spectrum and a double and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetSpectrumScale(Rendario.EdsAnalysis.Common.Spectrum* spectrum, double scale);

        /// <summary>
        /// Receives spectrum storage, a ulong channel count and four doubles, and returns a
        /// Spectrum pointer of the same type as the storage passed in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.Spectrum* CreateSpectrumFromChannels(Rendario.EdsAnalysis.Common.Spectrum* spectrum, ulong channelCount, double firstValue, double secondValue, double thirdValue, double fourthValue);

        /// <summary>
        /// Takes no arguments and returns a single-byte bool, so it can be called before any native
        /// object exists.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsNativeReady();

        /// <summary>
        /// Takes a container, a double key and a NativeString name and returns a pointer of the
        /// container's type, which lets calls be chained.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord16B* AddToContainer(std.NativeRecord16B* container, double key, std.NativeString* name);

        /// <summary>
        /// Takes a container and a double factor and returns the same container type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord16B* ScaleContainer(std.NativeRecord16B* container, double factor);

        /// <summary>
        /// Works on NativeRecord16A, a different record type from the NativeRecord16B used by the
        /// two calls above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord16A* DuplicateContainer(std.NativeRecord16A* container);

        /// <summary>
        /// Takes a NativeString pointer and returns nothing; several calls below fill a
        /// NativeString the caller supplies, and this takes one back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void DestroyNativeString(std.NativeString* text);

        /// <summary>
        /// Writes a bool to the engine; IsEngineFlagSet below reads it back, and both cross as a
        /// single byte through MarshalAs U1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineFlag(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Reads the engine flag as one byte, the getter half of the SetEngineFlag pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsEngineFlagSet(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Writes the engine option bool; IsEngineOptionSet below is its getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineOption(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Reads back the engine option as a one-byte bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsEngineOptionSet(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Takes a solver, an int index and a NativeString label; the index here is an int, whereas
        /// ComputeIterativeResult and the flag calls below take a ulong index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeLabels(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, int index, std.NativeString* label);

        /// <summary>
        /// Writes into a caller-supplied NativeString and returns a NativeString pointer, with a
        /// ulong index selecting what is produced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* ComputeIterativeResult(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeString* result, ulong index);

        /// <summary>
        /// Takes a solver, a spectrum, a NativeIntensityRatio pointer, a double threshold and a
        /// one-byte bool, and returns a Spectrum pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.Spectrum* FitIterativeSpectrum(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, Rendario.EdsAnalysis.Common.Spectrum* spectrum, std.NativeIntensityRatio* ratios, double threshold, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled);

        /// <summary>
        /// Returns a ulong count from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern ulong GetIterationCount(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes the engine and a ulong count; GetEngineCount further down reads a count but needs
        /// an extra bool argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineCount(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, ulong count);

        /// <summary>
        /// Takes only the engine and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void ResetEngine(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// GetZafCorrection below supplies the ZafCorrectionNative pointer from an engine; each Set
        /// and Get pair from here on passes one nested ZafMethodNative enumeration by value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetAbsorptionMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.AbsorptionCorrectionMethod method);

        /// <summary>
        /// Returns the absorption correction enumeration currently held by the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.AbsorptionCorrectionMethod GetAbsorptionMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the fluorescence correction enumeration on the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetFluorescenceMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.FluorescenceCorrectionMethod method);

        /// <summary>
        /// Reads back the fluorescence correction enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.FluorescenceCorrectionMethod GetFluorescenceMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the atomic number correction enumeration on the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetAtomicNumberMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.AtomicNumberCorrectionMethod method);

        /// <summary>
        /// Reads back the atomic number correction enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.AtomicNumberCorrectionMethod GetAtomicNumberMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the mean ionization potential enumeration on the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetMeanIonizationMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.MeanIonizationPotentialMethod method);

        /// <summary>
        /// Reads back the mean ionization potential enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.MeanIonizationPotentialMethod GetMeanIonizationMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the backscatter coefficient enumeration on the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetBackscatterMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.BackscatterCoefficientMethod method);

        /// <summary>
        /// Reads back the backscatter coefficient enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.BackscatterCoefficientMethod GetBackscatterMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the phi0 equation enumeration on the ZAF object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetPhi0Method(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.Phi0EquationMethod method);

        /// <summary>
        /// Reads back the phi0 equation enumeration.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.Phi0EquationMethod GetPhi0Method(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Sets the path length enumeration; its getter sits after GetZafCorrection below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetPathLengthMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.PathLengthMethod method);

        /// <summary>
        /// Returns the ZafCorrectionNative pointer for an engine, the object every ZAF Set and Get
        /// call in this group takes; the pointer is only usable while the engine is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* GetZafCorrection(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Reads back the path length enumeration set by SetPathLengthMethod.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafMethodNative.PathLengthMethod GetPathLengthMethod(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf);

        /// <summary>
        /// Takes a NativeRecord24A config pointer; GetIterativeConfig below returns the same record
        /// type, and ReadSpectrumChannels also uses it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeConfig(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeRecord24A* config);

        /// <summary>
        /// Fills caller-supplied ChannelSampling storage from a double start, a double width and a
        /// ulong count, and returns a pointer of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.Spectrum.ChannelSampling* FillChannelSampling(Rendario.EdsAnalysis.Common.Spectrum.ChannelSampling* sampling, double start, double width, ulong count);

        /// <summary>
        /// Returns a pointer to the solver's NativeRecord24A config rather than a copy in managed
        /// memory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord24A* GetIterativeConfig(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes a ulong index and a bool and returns a bool; both bools cross as single bytes
        /// through MarshalAs U1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool SetIterativeFlag(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, ulong index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Reads the flag at a ulong index as a one-byte bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsIterativeFlagSet(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, ulong index);

        /// <summary>
        /// Writes into a caller-supplied NativeRecord24E and returns a pointer of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord24E* ReadIterativeData(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeRecord24E* data);

        /// <summary>
        /// Sets a double tolerance; GetIterativeTolerance below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeTolerance(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, double tolerance);

        /// <summary>
        /// Takes a NativeWeightsBuffer pointer plus a double factor; CreateIterativeWeights can
        /// supply the buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeWeights(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeWeightsBuffer* weights, double factor);

        /// <summary>
        /// Reads the double tolerance set by SetIterativeTolerance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeTolerance(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Returns a pointer to the solver's weights buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeWeightsBuffer* GetIterativeWeights(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes no arguments and returns a weights buffer pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeWeightsBuffer* CreateIterativeWeights();

        /// <summary>
        /// Takes a NativeBoundsBuffer pointer; CreateIterativeBounds below can supply one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeBounds(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeBoundsBuffer* bounds);

        /// <summary>
        /// Returns a pointer to the solver's bounds buffer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeBoundsBuffer* GetIterativeBounds(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes no arguments and returns a bounds buffer pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeBoundsBuffer* CreateIterativeBounds();

        /// <summary>
        /// Takes five doubles; GetEngineBounds further down has the same count of double outputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineParameters(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, double firstValue, double secondValue, double thirdValue, double fourthValue, double fifthValue);

        /// <summary>
        /// Returns a pointer to a NativeRecord24D for the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord24D* GetIterativeState(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Sets a double scale; GetIterativeScale below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeScale(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, double scale);

        /// <summary>
        /// Reads the double scale set by SetIterativeScale.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeScale(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Sets a double offset; GetIterativeOffset below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeOffset(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, double offset);

        /// <summary>
        /// Reads the double offset set by SetIterativeOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeOffset(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Returns a double limit from the solver; no setter for it appears in this group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeLimit(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes the engine and a ulong index and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineIndex(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, ulong index);

        /// <summary>
        /// Unlike SetEngineCount, this getter needs a bool argument, sent as one byte, which
        /// selects what count is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern ulong GetEngineCount(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Returns a double residual from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeResidual(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Writes into a caller-supplied NativeString and returns a NativeString pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* GetEngineResult(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* result);

        /// <summary>
        /// Returns a double error from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeError(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Writes the enabled bool as one byte; IsEngineEnabled below is its getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineEnabled(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Reads the enabled state as a one-byte bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsEngineEnabled(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Writes the verbose bool as one byte; IsEngineVerbose below is its getter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineVerbose(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);

        /// <summary>
        /// Reads the verbose state as a one-byte bool.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsEngineVerbose(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Sets a double threshold; GetEngineThreshold below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineThreshold(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, double threshold);

        /// <summary>
        /// Reads the double threshold set by SetEngineThreshold.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetEngineThreshold(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Takes three ulongs; GetIterativeRange below returns three values through pointers in the
        /// same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeRange(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, ulong first, ulong second, ulong third);

        /// <summary>
        /// Writes three ulongs through caller pointers, which must each point to writable storage
        /// for the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void GetIterativeRange(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, ulong* first, ulong* second, ulong* third);

        /// <summary>
        /// Sets a double minimum; GetIterativeMinimum below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeMinimum(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, double minimum);

        /// <summary>
        /// Reads the double minimum set by SetIterativeMinimum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeMinimum(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Sets a double maximum on the engine; GetEngineMaximum below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineMaximum(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, double maximum);

        /// <summary>
        /// Reads the double maximum set by SetEngineMaximum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetEngineMaximum(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Reads a one-byte bool from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool IsIterativeConverged(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Sets a double step; GetIterativeStep below reads it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetIterativeStep(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, double step);

        /// <summary>
        /// Reads the double step set by SetIterativeStep.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeStep(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Writes into a caller-supplied NativeString and returns a NativeString pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* GetIterativeOutput(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeString* output);

        /// <summary>
        /// Takes the engine and a double weight and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetEngineWeight(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, double weight);

        /// <summary>
        /// Writes five doubles through caller pointers, each of which must point to writable
        /// storage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void GetEngineBounds(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, double* firstValue, double* secondValue, double* thirdValue, double* fourthValue, double* fifthValue);

        /// <summary>
        /// Returns a double norm from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeNorm(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Writes into a caller-supplied Composition_t and returns a pointer of the same type; it
        /// also takes a spectrum, a reference spectrum, a starting composition, a threshold, a
        /// NativeString message and a one-byte bool. Success comes back separately through bool*
        /// succeeded: that is a raw pointer with no marshalling, so the native side writes the
        /// one-byte C# bool directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.iDiscover.XraySpectrumAnalysis.Composition_t* ComputeComposition(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, Rendario.iDiscover.XraySpectrumAnalysis.Composition_t* result, Rendario.EdsAnalysis.Common.Spectrum* spectrum, Rendario.EdsAnalysis.Common.Spectrum* referenceSpectrum, Rendario.iDiscover.XraySpectrumAnalysis.Composition_t* composition, double threshold, std.NativeString* message, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled, bool* succeeded);

        /// <summary>
        /// Writes into a caller-supplied NativeString and returns a NativeString pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* GetCompositionResult(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* result);

        /// <summary>
        /// Same shape as GetCompositionResult, filling a caller-supplied NativeString.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* GetCompositionError(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* error);

        /// <summary>
        /// Takes a NativeString to fill plus a double scale and returns a NativeString pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* ScaleComposition(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* result, double scale);

        /// <summary>
        /// Takes a NativeString to fill, a TemplateSpectrum and a spectrum; all three pointers must
        /// stay valid for the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeString* FitTemplateComposition(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* result, Rendario.EdsAnalysis.Common.TemplateSpectrum* templateSpectrum, Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Takes only the engine and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void ResetComposition(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Returns an int and writes into a NativeString; the two bool flags each cross as a single
        /// byte.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int RunQuantification(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeString* result, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool firstFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool secondFlag);

        /// <summary>
        /// Fills a caller-supplied NativeRecord16H and returns a pointer of the same type;
        /// SetIterativeHistory below takes the same record type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord16H* GetIterativeHistory(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeRecord16H* history);

        /// <summary>
        /// Returns a double delta from the solver.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetIterativeDelta(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Returns the solver pointer for an engine, the object all the Iterative calls here take;
        /// it is only usable while the engine is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* GetIterativeSolver(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Takes a NativeRecord16H and returns a pointer of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeRecord16H* SetIterativeHistory(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, std.NativeRecord16H* history);

        /// <summary>
        /// Writes into a result NativeIntensityRatio from a source one and a double* ratio; result
        /// and source are separate pointers, both caller-owned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern std.NativeIntensityRatio* ComputeIntensityRatio(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine, std.NativeIntensityRatio* result, std.NativeIntensityRatio* source, double* ratio);

        /// <summary>
        /// Takes only the engine and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void ClearIntensityRatio(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Takes two ZafCorrectionNative pointers and returns one of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* CombineZafCorrections(Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* zaf, Rendario.EdsAnalysis.ZafCorrections.ZafCorrectionNative* other);

        /// <summary>
        /// Takes only the solver and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void ResetIterativeSolver(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver);

        /// <summary>
        /// Takes two solver pointers and returns one of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* MergeIterativeSolvers(Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* solver, Rendario.iDiscover.XraySpectrumAnalysis.IterativeLeastSquaresAnalysisNative* other);

        /// <summary>
        /// Takes an engine pointer and returns an engine pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* AcquireEngine(Rendario.iDiscover.XraySpectrumAnalysis.XrayAnalysisEngine* engine);

        /// <summary>
        /// Takes a spectrum pointer and returns nothing; FreeSpectrumData below takes the same
        /// type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void DestroySpectrum(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Destination first and source second, as memmove does; both pointers must be valid
        /// spectra.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.Spectrum* CopySpectrum(Rendario.EdsAnalysis.Common.Spectrum* spectrum, Rendario.EdsAnalysis.Common.Spectrum* source);

        /// <summary>
        /// Takes a spectrum pointer and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void FreeSpectrumData(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Takes a TemplateSpectrum pointer and returns nothing; InitTemplateSpectrum below is
        /// handed the same type of storage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void FreeTemplateSpectrum(Rendario.EdsAnalysis.Common.TemplateSpectrum* templateSpectrum);

        /// <summary>
        /// Receives storage for a template spectrum, a ulong channel count, four doubles and a
        /// further ulong count, and returns a pointer of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.TemplateSpectrum* InitTemplateSpectrum(Rendario.EdsAnalysis.Common.TemplateSpectrum* templateSpectrum, ulong channelCount, double firstValue, double secondValue, double thirdValue, double fourthValue, ulong count);

        /// <summary>
        /// Used below as a NaN test: CreateLongClassificationSpectrum treats any nonzero result as
        /// NaN. A test like value == double.NaN would not work, because NaN compares unequal to
        /// everything, itself included.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int _isnan(double value);

        /// <summary>
        /// Read by both native-spectrum factories below and stored as ZeroPeakChannelOffset.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int GetZeroPeakOffset(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Read by both factories below and stored as RealTime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetRealTime(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Read by both factories below and stored as LiveTime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetLiveTime(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Both factories below divide this value by 1000 before passing it to the spectrum
        /// constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetBeamKv(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Also divided by 1000 by both factories below before it reaches the constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetChannelResolutionKv(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Passed to the constructor without the division by 1000 applied to the beam and
        /// resolution values; the long factory reads it only when its own argument is NaN.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern double GetMnFwhmKv(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Like _invalid_parameter_noinfo_noreturn it takes and returns nothing and has no pointer
        /// in its signature, so it is declared without unsafe.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern void _invalid_parameter_noinfo();

        /// <summary>
        /// Returns a ulong channel count for a spectrum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern ulong GetChannelCount(Rendario.EdsAnalysis.Common.Spectrum* spectrum);

        /// <summary>
        /// Returns a uint line number from a UTL.CSourceLine.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern uint GetSourceLineNumber(UTL.CSourceLine* sourceLine);

        /// <summary>
        /// Returns an sbyte text pointer from the source line; the text is narrow, so it needs a
        /// narrow-string read, not a UTF-16 one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetSourceLineFile(UTL.CSourceLine* sourceLine);

        /// <summary>
        /// Returns another narrow sbyte text pointer from the same source line object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern sbyte* GetSourceLineText(UTL.CSourceLine* sourceLine);

        /// <summary>
        /// In the C runtime _errno returns a pointer to the calling thread's errno value, so the
        /// int read through it belongs to the thread that made the last C runtime call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern int* _errno();

        /// <summary>
        /// In the C runtime memmove copies count bytes from source to destination, handles
        /// overlapping regions, and returns destination; note destination comes first, unlike
        /// __std_exception_copy.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void* memmove(void* destination, void* source, ulong count);

        /// <summary>
        /// Destination first, source second, plus a ulong count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern Rendario.EdsAnalysis.Common.Spectrum* CopySpectrumRange(Rendario.EdsAnalysis.Common.Spectrum* spectrum, Rendario.EdsAnalysis.Common.Spectrum* source, ulong count);

        /// <summary>
        /// Takes a spectrum and a double offset and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static unsafe extern void SetSpectrumOffset(Rendario.EdsAnalysis.Common.Spectrum* spectrum, double offset);

        /// <summary>
        /// Fills a NativeRecord16C and a NativeRecord24A from a spectrum and returns a one-byte
        /// bool as its only success signal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        internal static unsafe extern bool ReadSpectrumChannels(Rendario.EdsAnalysis.Common.Spectrum* spectrum, std.NativeRecord16C* channels, std.NativeRecord24A* samplings);

        /// <summary>
        /// Maps each of the five managed ErrorRefinement members to the native member with the same
        /// name, so the two enumerations may use different underlying numbers without breaking the
        /// mapping. A value outside the five, such as (ErrorRefinement)99 made by a cast, matches
        /// no case and raises ArgumentException instead of reaching native code. Adding a member to
        /// either enumeration needs a case here and in the reverse overload below.
        /// </summary>
        internal static Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative ConvertErrorRefinement(QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement refinement)
        {
            // There is no default case, so any value not listed leaves the switch and reaches the
            // throw after it.
            switch (refinement)
            {
                case QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorNoRefinement:
                    return Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorNoRefinement;
                case QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorAbsolute:
                    return Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorAbsolute;
                case QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorSquared:
                    return Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorSquared;
                case QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorWeightedAbsolute:
                    return Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorWeightedAbsolute;
                case QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorLeastSquaresOnly:
                    return Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorLeastSquaresOnly;
            }
            // Reached only for an unlisted value, which C# allows because an enum variable can
            // hold any number of its underlying type.
            throw new System.ArgumentException("Unknown argument type - suspect that the code is out of sync between managed and unmanaged implementation for the enumeration");
        }

        /// <summary>
        /// The reverse mapping; overload resolution picks it by the argument's enumeration type, so
        /// both directions share one name. Sending any of the five members through both overloads
        /// returns the member it started from, while an undefined native value raises
        /// ArgumentException here.
        /// </summary>
        internal static QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement ConvertErrorRefinement(Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative refinement)
        {
            // Same five cases as the forward overload, with no default, so unmatched values fall
            // to the throw.
            switch (refinement)
            {
                case Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorNoRefinement:
                    return QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorNoRefinement;
                case Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorAbsolute:
                    return QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorAbsolute;
                case Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorSquared:
                    return QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorSquared;
                case Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorWeightedAbsolute:
                    return QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorWeightedAbsolute;
                case Rendario.iDiscover.XraySpectrumAnalysis.ErrorRefinementNative.ErrorLeastSquaresOnly:
                    return QemScan.Measurement.XraySpectrumAnalysis.ErrorRefinement.ErrorLeastSquaresOnly;
            }
            // Raised for any native value outside the five listed.
            throw new System.ArgumentException("Unknown argument type - suspect that the code is out of sync between managed and unmanaged implementation for the enumeration");
        }

        /// <summary>
        /// Scales a percentage confidence to a fraction and returns its square root. Example: 64
        /// becomes 0.64, then 0.8; 100 gives 1 and 25 gives 0.5. Because of the root, inside 0 to 1
        /// the result is never below the plain fraction (25 gives 0.5, not 0.25). Math.Sqrt returns
        /// NaN for negative input, and inputs above 100 give results above 1; nothing clamps
        /// either.
        /// </summary>
        internal static double ConvertConfidenceToFraction(double compositionConfidence)
        {
            // 0 gives 0 and 1 gives 0.1, showing how steeply the root lifts small confidences.
            return System.Math.Sqrt(compositionConfidence / 100d);
        }

        /// <summary>
        /// Passes beamKv and channelResoltionKv to the constructor unchanged, whereas the two
        /// factories reading a native spectrum divide their native values by 1000 first. LiveTime,
        /// RealTime and ZeroPeakChannelOffset are not set here, so they keep whatever the type
        /// gives them on construction.
        /// </summary>
        internal static Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<double> CreateDoubleClassificationSpectrum(double beamKv, double channelResoltionKv, double[] data, double mnFwhmKv)
        {
            // The fourth constructor argument is fixed at 0, as in both factories below.
            return new DoubleClassificationSpectrum(beamKv, channelResoltionKv, data, 0, mnFwhmKv);
        }

        /// <summary>
        /// Builds a double-valued classification spectrum from a native spectrum by reading channel
        /// data, beam, resolution, FWHM, live time, real time and zero-peak offset through the
        /// native getters above. The pointer must stay valid until the method returns, since six
        /// separate native reads are made through it.
        /// </summary>
        internal static unsafe Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<double> CreateClassificationSpectrum(Rendario.EdsAnalysis.Common.Spectrum* spectrumNative)
        {
            // Channel data is fetched first because the constructor needs the array as an
            // argument.
            double[] data = GetChannelDataAsDouble(spectrumNative);
            // Beam and resolution are divided by 1000: a native beam of 20000 becomes 20 and a
            // resolution of 10 becomes 0.01, while the FWHM value goes in unscaled.
            DoubleClassificationSpectrum spectrum = new DoubleClassificationSpectrum(GetBeamKv(spectrumNative) / 1000d, GetChannelResolutionKv(spectrumNative) / 1000d, data, 0, GetMnFwhmKv(spectrumNative));
            // The times and the zero-peak offset are set after construction because the
            // constructor takes none of them; leaving these lines out would keep the type's
            // starting values.
            spectrum.LiveTime = GetLiveTime(spectrumNative);
            spectrum.RealTime = GetRealTime(spectrumNative);
            // The native int offset is stored as read, with no scaling.
            spectrum.ZeroPeakChannelOffset = GetZeroPeakOffset(spectrumNative);
            return spectrum;
        }

        /// <summary>
        /// Long-valued counterpart of CreateClassificationSpectrum. mnFwhmKv doubles as an
        /// override: NaN means use the spectrum's own FWHM, any other value replaces it. For
        /// example, passing double.NaN reads GetMnFwhmKv, passing 0.13 uses 0.13. Zero and negative
        /// numbers are not NaN, so they are used as given.
        /// </summary>
        internal static unsafe Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<long> CreateLongClassificationSpectrum(Rendario.EdsAnalysis.Common.Spectrum* spectrumNative, double mnFwhmKv)
        {
            // NaN has to be detected with _isnan, since an equality test against NaN is always
            // false.
            if (_isnan(mnFwhmKv) != 0)
            {
                // Falls back to the native FWHM, taken unscaled as in the double factory.
                mnFwhmKv = GetMnFwhmKv(spectrumNative);
            }
            // Channel data is fetched before construction, as in the double factory, but as long
            // values.
            long[] data = GetChannelDataAsLong(spectrumNative);
            // Same division by 1000 of beam and resolution as in the double factory, with the same
            // fixed 0 as fourth argument.
            LongClassificationSpectrum spectrum = new LongClassificationSpectrum(GetBeamKv(spectrumNative) / 1000d, GetChannelResolutionKv(spectrumNative) / 1000d, data, 0, mnFwhmKv);
            // Times and zero-peak offset are set after construction, exactly as in
            // CreateClassificationSpectrum.
            spectrum.LiveTime = GetLiveTime(spectrumNative);
            spectrum.RealTime = GetRealTime(spectrumNative);
            spectrum.ZeroPeakChannelOffset = GetZeroPeakOffset(spectrumNative);
            return spectrum;
        }

        /// <summary>
        /// Widens a long array element by element into a new double array of the same length; null
        /// input gives null and an empty array gives an empty array. The input array is only read,
        /// never changed.
        /// </summary>
        internal static double[] ConvertLongArrayToDouble(long[] arrayInt)
        {
            // Starts as null so that a null input falls straight through to the return.
            double[] result = null;
            if (arrayInt != null)
            {
                // GetLength(0) on a one-dimensional array equals its Length, so the result has
                // exactly one slot per input element.
                result = new double[arrayInt.GetLength(0)];
                for (int index = 0; index < arrayInt.GetLength(0); index++)
                {
                    // The implicit long-to-double conversion rounds values beyond 2 to the power
                    // 53: 9007199254740993 becomes 9007199254740992, while smaller counts convert
                    // exactly.
                    result[index] = arrayInt[index];
                }
            }
            // Returns either null or a new array; the caller gets no reference to the input.
            return result;
        }

        #pragma warning restore 1591
    }
}

#pragma warning restore 1591
