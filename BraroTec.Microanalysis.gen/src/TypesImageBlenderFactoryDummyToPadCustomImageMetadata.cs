/*
 * Declares the managed view of a COM type library, with no managed logic of its own. Each class
 * marked ComImport names a COM class through its Guid attribute. Constructing one with new makes
 * the runtime activate that COM object, and each extern InternalCall member forwards to the
 * matching method of the interface the class implements. The structs fix their layout with
 * sequential order and explicit packing so they can cross the COM boundary by value. The enums
 * supply the integer codes those interfaces exchange, and pixel or mapping data travels as
 * SAFEARRAY-marshalled arrays.
 */
namespace BraroTec.Microanalysis.gen
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	
	
	/// <summary>
	/// FCanCreate marks this class as one that clients may instantiate directly; the Dummy classes
	/// below are declared without that flag.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("180D7C08-4490-435D-BC61-7B81D61E33CF")]
	[ComImport()]
	public class ImageBlenderFactoryDummyClass : IImageBlenderFactory, ImageBlenderFactoryDummy
	{
		
		/// <summary>
		/// The resolution is passed by value as a four-byte struct, and the result comes back as a
		/// COM interface pointer wrapped in a runtime callable wrapper.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IImageBlender CreateImageBlender([In()] MaResolution Resolution);

		/// <summary>
		/// Takes three separate resolutions instead of one, so each of the three images may have
		/// its own size, such as 512x384 for one and 1024x768 for another.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IImageBlender CreateImageBlenderWithScaling([In()] MaResolution SemImageResolution, [In()] MaResolution CompositeImageResolution, [In()] MaResolution BlendedImageResolution);
	}
	
	/// <summary>
	/// Pack=8 with four doubles gives a 32-byte struct with no padding, which the native side must
	/// declare in the same field order.
	/// </summary>
	[GuidAttribute("49AEF70E-09C4-4858-92CD-5E195926D3D4")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
	public struct ImageBlenderGrossCountConfig
	{
		
		public double BlendRatio;
		
		public double DefaultBackground;
		
		public double MaxSaturationAtWhite;
		
		public double MaxValueAtBlack;
	}
	
	[GuidAttribute("F994B218-B199-4C39-BFB0-438D4F8755CC")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
	public struct ImageBlenderQuantConfig
	{
		
		public double BlendRatio;
	}
	
	/// <summary>
	/// Unlike the factory above, this class carries no FCanCreate flag, so instances are expected
	/// to come back from other calls.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("285FB34B-5D81-4D40-8488-CB39057E18D4")]
	[ComImport()]
	public class LayerClass : ILayer, Layer
	{
		
		/// <summary>
		/// The array is marshalled from a SAFEARRAY of VT_UINT, giving one unsigned value per
		/// element.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] GetPixelToSegmentMapping();
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("2688422B-2064-4954-9719-7035757719F9")]
	[ComImport()]
	public class LayerDummyClass : ILayer, LayerDummy
	{
		
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] GetPixelToSegmentMapping();
	}

	/// <summary>
	/// Only one feature code exists, and its value 0 is also the default of an uninitialised
	/// LicensedFeature field.
	/// </summary>
	[GuidAttribute("F58183E3-8E2C-4635-9CD8-F345960A1698")]
	public enum LicensedFeature
	{
		
		LicensedFeatureQuantMaps = 0,
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("93F0AB60-D0DF-411F-8016-BD69635B2F4E")]
	[ComImport()]
	public class LicensingServiceClass : ILicensingService, LicensingService
	{
		
		/// <summary>
		/// Enabling takes a BSTR code, while disabling and querying take the enum, so the two sides
		/// of the API are not symmetric in their argument types.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void EnableFeature([In()] [MarshalAs(UnmanagedType.BStr)] string feature_code);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DisableFeature([In()] LicensedFeature feature);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsFeatureEnabled([In()] LicensedFeature feature);
	}

	/// <summary>
	/// Levels rise with severity from 0 for debug to 3 for error, so a numeric comparison can order
	/// them.
	/// </summary>
	[GuidAttribute("13CC4F7F-4CE7-4482-8497-8D7D49330FAA")]
	public enum LogLevel
	{
		
		LogLevelDebug = 0,
		
		LogLevelInfo = 1,
		
		LogLevelWarning = 2,
		
		LogLevelError = 3,
	}

	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("52231E23-1C52-402B-A751-E9F5FAB0D289")]
	[ComImport()]
	public class LoggerServiceClass : ILoggerService, LoggerService
	{
		
		/// <summary>
		/// The logger is passed as a COM interface pointer, so the native side can call back into a
		/// managed ILogger implementation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void RegisterLogger([In()] [MarshalAs(UnmanagedType.Interface)] ILogger logger);
		
		/// <summary>
		/// Removal is expected to receive the same logger object that was registered.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnregisterLogger([In()] [MarshalAs(UnmanagedType.Interface)] ILogger logger);
	}
	
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("BBBBE9FA-10E5-5927-957E-09F58B9E1D88")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComImport()]
	public class MaAngleClass : IMaAngle, MaAngle
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double AsDegree();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double AsRadian();
		
		/// <summary>
		/// The parameter names come from the MIDL-generated interface and are kept as they stand;
		/// the first selects degrees or radians, the second the unit prefix.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double As([In()] MaAngleType __MIDL__IMaAngle0000, [In()] MaUnitPrefixType __MIDL__IMaAngle0001);
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("409ADCA7-1D71-46DB-8BFE-DCFCAF8D545B")]
	[ComImport()]
	public class MaAngleDummyClass : IMaAngle, MaAngleDummy
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double AsDegree();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double AsRadian();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double As([In()] MaAngleType __MIDL__IMaAngle0000, [In()] MaUnitPrefixType __MIDL__IMaAngle0001);
	}
	
	[GuidAttribute("666D4F79-A693-47AF-AC82-64985434B42D")]
	public enum MaAngleType
	{
		
		MaAngleDegree = 0,
		
		MaAngleRadian = 1,
	}
	
	/// <summary>
	/// Pack=1 keeps the struct at exactly three bytes, so arrays of it are tightly packed in R, G,
	/// B order.
	/// </summary>
	[GuidAttribute("BF2265EE-ED96-4279-8D03-88D362B87C47")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=1)]
	public struct MaColor
	{
		
		public byte R;
		
		public byte G;
		
		public byte B;
	}
	
	/// <summary>
	/// Each field is a BSTR pointer, so the struct's size depends on the process bitness even with
	/// Pack=4.
	/// </summary>
	[GuidAttribute("1DEA5677-4F9C-4D52-BC92-2DCBF8E923DB")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
	public struct MaEngineInfo
	{
		
		[MarshalAs(UnmanagedType.BStr)]
		public string Name;
		
		[MarshalAs(UnmanagedType.BStr)]
		public string Type;
	}
	
	/// <summary>
	/// ComSourceInterfaces lists the event source interface as a null-terminated name, which lets
	/// the runtime hook the MaFutureStateChanged event to the COM connection point.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfacesAttribute("BraroTec.Microanalysis.gen.IMaFutureEvents\0\0")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("EB2190C6-1E75-4834-99FC-F997DCA44F2E")]
	[ComImport()]
	public class MaFutureClass : IMaFuture, MaFuture, IMaFutureEvents_Event
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Cancel();
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Wait();

		/// <summary>
		/// State and Progress are read-only properties whose getters call through to the COM object
		/// on every read.
		/// </summary>
		public virtual extern MaPromiseState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		public virtual extern double Progress { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Adding or removing a handler subscribes or unsubscribes through the COM connection
		/// point, so the runtime handles the subscription and no managed delegate field exists
		/// here.
		/// </summary>
		public virtual extern event IMaFutureEvents_MaFutureStateChangedEventHandler MaFutureStateChanged;
	}

	/// <summary>
	/// Lists the event methods of the future's event interface; its single value 0 matches the
	/// dispatch ID given to MaFutureStateChanged on the sink class.
	/// </summary>
	public enum MaFutureEvents
	{
		
		MaFutureStateChanged = 0,
	}
	
	/// <summary>
	/// DefaultMember names the only event method, which also has dispatch ID 0.
	/// </summary>
	[DefaultMemberAttribute("MaFutureStateChanged")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("7FC3A840-A3B4-4709-BB1B-1B245FF31AC3")]
	[ComImport()]
	public class MaFutureSinkClass : IMaFutureEvents, MaFutureSink
	{
		
		[DispIdAttribute(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MaFutureStateChanged();
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("D6744D6F-ACD6-43B8-9BD9-2A4FC3D363F2")]
	[ComImport()]
	public partial class MaImageClass : IMaImage, MaImage
	{
		
		/// <summary>
		/// Returns a new managed byte array built from the SAFEARRAY the COM object hands back.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern byte[] GetDataCopy();
		
		/// <summary>
		/// With both In and Out, the buffer goes to the callee and whatever it writes is copied
		/// back into the caller's array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint CopyDataTo([In(), Out(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inOutBuffer);
		
		/// <summary>
		/// Only In is set, so changes the callee makes to the array are not copied back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CopyDataFrom([In(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inData);
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("C8ABFF3A-BFD6-4B9E-A3AD-486D1F0BF9D4")]
	[ComImport()]
	public partial class MaImageDummyClass : IMaImage, MaImageDummy
	{

		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern byte[] GetDataCopy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint CopyDataTo([In(), Out(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inOutBuffer);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void CopyDataFrom([In(), MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inData);
	}
	
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("997CFE0D-A1C1-45BB-ACE6-047379B809BD")]
	[ComImport()]
	public class MaImageFactoryClass : IMaImageFactory, MaImageFactory
	{
		
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IMaImage CreateImage([In()] MaResolution Resolution, [In()] MaPixelFormat PixelFormat);
		
		/// <summary>
		/// Supplies the pixel bytes at creation time through a SAFEARRAY of VT_UI1, instead of a
		/// separate CopyDataFrom call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern IMaImage CreateImageWithData([In()] MaResolution Resolution, [In()] MaPixelFormat PixelFormat, [In()] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] byte[] inData);
	}
	
	/// <summary>
	/// Two 16-byte points at Pack=8 give a 32-byte line of double-precision coordinates.
	/// </summary>
	[GuidAttribute("BBB69555-CBC5-45EA-AFD2-BF22FD58D3B8")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
	public struct MaLineR
	{
		
		public MaPointR A;
		
		public MaPointR B;
	}
	
	/// <summary>
	/// The default value of a MaPixelFormat field is 0, the eight-bit grayscale format.
	/// </summary>
	[GuidAttribute("2DC6FE40-0E21-46EB-A5C4-792DF8565E83")]
	public enum MaPixelFormat
	{
		
		MaPixelFormatGray8 = 0,
		
		MaPixelFormatGray16 = 1,
		
		MaPixelFormatBgr24 = 2,

		// The names the callers use for the same formats.
		maPixelFormat_8bppGrayscale = MaPixelFormatGray8,
		/// <summary>
		/// Each alias shares the value of the matching name above, so both names compare equal, and
		/// Enum.ToString may print either one.
		/// </summary>
		maPixelFormat_16bppGrayscale = MaPixelFormatGray16,
		maPixelFormat_24bppRGB = MaPixelFormatBgr24,
	}
	
	/// <summary>
	/// Integer pixel coordinates use ushort, so each axis ranges from 0 to 65535, and Pack=2 keeps
	/// the struct at four bytes.
	/// </summary>
	[GuidAttribute("C89A963C-EB2C-4C61-A901-7BD06BB6A866")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
	public struct MaPoint
	{
		
		public ushort X;
		
		public ushort Y;
	}
	
	/// <summary>
	/// The double-precision counterpart of MaPoint; Pack=8 gives 16 bytes.
	/// </summary>
	[GuidAttribute("C77A963C-AC2C-42B1-A911-E8D06FB6A666")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
	public struct MaPointR
	{
		
		public double X;
		
		public double Y;
	}
	
	public enum MaPromiseEvents
	{
		
		MaPromiseCancelRequested = 0,
	}
	
	[DefaultMemberAttribute("MaPromiseCancelRequested")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("D33894ED-614F-43D6-9783-76C37066B15C")]
	[ComImport()]
	public class MaPromiseSinkClass : IMaPromiseEvents, MaPromiseSink
	{
		
		[DispIdAttribute(0)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void MaPromiseCancelRequested();
	}

	/// <summary>
	/// States are numbered 0 to 4 in lifecycle order, and an uninitialised field reads as Created.
	/// </summary>
	[GuidAttribute("A97833E7-B892-4971-AEF7-940FCB909AE8")]
	public enum MaPromiseState
	{
		
		MaPromiseCreated = 0,
		
		MaPromiseRunning = 1,
		
		MaPromiseDone = 2,
		
		MaPromiseCancelled = 3,
		
		MaPromiseFailed = 4,

		// The names the callers use for the same states.
		MA_PROMISE_CREATED = MaPromiseCreated,
		/// <summary>
		/// These aliases are duplicate values, so a switch statement may use only one name per
		/// value; a second case label with the same value will not compile.
		/// </summary>
		MA_PROMISE_RUNNING = MaPromiseRunning,
		MA_PROMISE_DONE = MaPromiseDone,
		MA_PROMISE_CANCEL = MaPromiseCancelled,
		MA_PROMISE_FAILED = MaPromiseFailed,
	}
	
	/// <summary>
	/// TopLeft takes four bytes and Width and Height two each, so the struct is eight bytes with no
	/// padding at Pack=2.
	/// </summary>
	[GuidAttribute("DF02540C-CB66-45EA-ACD2-9A22F158D3B1")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
	public struct MaRectangle
	{
		
		public MaPoint TopLeft;
		
		public ushort Width;
		
		public ushort Height;
	}
	
	[GuidAttribute("DD06910C-CBC6-45EA-AFD2-BB22FD98D3B8")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
	public struct MaRectangleR
	{
		
		public MaPointR TopLeft;
		
		public double Width;
		
		public double Height;
	}
	
	/// <summary>
	/// Both dimensions are ushort, so a resolution cannot exceed 65535 on either axis.
	/// </summary>
	[GuidAttribute("DA03318A-BE7F-4917-A246-841A6E533276")]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=2)]
	public struct MaResolution
	{
		
		public ushort Width;
		
		public ushort Height;
	}
	
	/// <summary>
	/// The values are sequential codes from nano at 0 to mega at 6, not powers of ten, so a scale
	/// factor cannot be computed from the number itself.
	/// </summary>
	[GuidAttribute("215D4F79-A693-47AF-AC82-64985434B42D")]
	public enum MaUnitPrefixType
	{
		
		MaUnitPrefixNano = 0,
		
		MaUnitPrefixMicro = 1,
		
		MaUnitPrefixMilli = 2,
		
		MaUnitPrefixCenti = 3,
		
		MaUnitPrefixBase = 4,
		
		MaUnitPrefixKilo = 5,
		
		MaUnitPrefixMega = 6,
	}

	/// <summary>
	/// As converts the held value to the requested prefix; the conversion runs on the COM side.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("AABBE9FA-10E5-5927-957E-09F58B9E1D88")]
	[ComImport()]
	public class MaValueAndUnitPrefixClass : IMaValueAndUnitPrefix, MaValueAndUnitPrefix
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double As([In()] MaUnitPrefixType __MIDL__IMaValueAndUnitPrefix0000);
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[GuidAttribute("BBAE1F57-95F6-449E-9A07-C64956D2A24F")]
	[ComImport()]
	public class MaValueAndUnitPrefixDummyClass : IMaValueAndUnitPrefix, MaValueAndUnitPrefixDummy
	{
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double As([In()] MaUnitPrefixType __MIDL__IMaValueAndUnitPrefix0000);
	}
	
	/// <summary>
	/// The default value 0 is the point spectrum type.
	/// </summary>
	[GuidAttribute("2A07F09C-6882-474B-814B-BCC54E27B176")]
	public enum PadAcquiredSpectrumType
	{
		
		PadAcquiredSpectrumPoint = 0,
		
		PadAcquiredSpectrumLine = 1,
		
		PadAcquiredSpectrumRegion = 2,
	}

	/// <summary>
	/// An uninitialised state field reads as Stopped, the value 0.
	/// </summary>
	[GuidAttribute("0479477C-8305-4293-95F7-64D9209F119D")]
	public enum PadAcquisitionState
	{
		
		PadAcquisitionStopped = 0,
		
		PadAcquisitionFinished = 1,
		
		PadAcquisitionCanceled = 2,
	}
	
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[GuidAttribute("ED0DECEC-6100-4A2C-8143-EFA7DF88D888")]
	[ComImport()]
	public class PadCustomImageMetadataClass : IPadCustomImageMetadata, PadCustomImageMetadata
	{
		
		/// <summary>
		/// Unlike Get, this method reports a missing key through its bool result and hands the
		/// string back through an out BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool TryGet([In()] int key, [MarshalAs(UnmanagedType.BStr)] out string Value);
		
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string Get([In()] int key);
		
		/// <summary>
		/// Keys are plain integers and values are BSTR strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Add([In()] int key, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In()] int key);
		
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clear();
	}
}
