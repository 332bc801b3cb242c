/*
 * Declares a read-only COM view of an options section whose getters go through the runtime to a
 * native object. They return either plain values (two temperatures, two cryo temperatures, a state
 * string) or further section interfaces for the stages, lens, lift and microscope. Reaching a
 * nested section, such as the options followed by HotStage, is therefore a chain of COM calls, and
 * any failing call surfaces as a COM exception. No InterfaceType attribute is given, so the
 * interface is dual by default and members are called through vtable slots in declaration order.
 * Reordering, inserting or removing a member breaks the binding to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// The GUID must equal the native interface ID, because the runtime uses it when it queries the
	/// object for this interface.
	/// </summary>
	[ComImport, TypeLibType(4288), Guid("7782234B-A8FC-4324-9950-E767D7ED3FEB")]
	public interface IAlexMementoOptions : IMementoSection
	{
		[DispId(1)]
		IMementoItems Items
		{
			[DispId(1)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IMementoItem Find([In][MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// Find takes a BSTR name and hands back an item interface, and Name goes the other way,
		/// from an item interface to a BSTR string.
		/// </summary>
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		string Name([In][MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);

		[DispId(0x60020000)]
		IAlexMementoHotStage HotStage
		{
			[DispId(0x60020000)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020001)]
		IAlexMementoColdStage ColdStage
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x60020001)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020002)]
		IAlexMementoCathodeLens CathodeLens
		{
			[DispId(0x60020002)]
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020003)]
		double ActualTemperature
		{
			[DispId(0x60020003)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020004)]
		double TargetTemperature
		{
			[DispId(0x60020004)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020005)]
		IAlexMementoEasyLift EasyLift
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x60020005)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020006)]
		string STEM4State
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020006)]
			get;
		}

		[DispId(0x60020007)]
		IAlexMementoHotStageMEMS HotStageMEMS
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x60020007)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020008)]
		IAlexMementoHotStageHVHS HotStageHVHS
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(0x60020008)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x60020009)]
		double CryoStageTemperature
		{
			[DispId(0x60020009)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x6002000A)]
		double CryoShieldTemperature
		{
			[DispId(0x6002000A)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(0x6002000B)]
		IAlexMementoFluorescenceLightMicroscope FluorescenceLightMicroscope
		{
			[DispId(0x6002000B), MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
