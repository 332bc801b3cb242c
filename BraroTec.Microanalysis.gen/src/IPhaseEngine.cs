/*
 * Declares the COM interface of a native engine that takes EDS data, either as a stream per
 * acquisition state or as per-rectangle counts with energies. Each analysis, coloring and
 * composition setting is read and replaced as a whole config object through a Get/Set pair, and a
 * further Get/Set pair covers an output mode value. Images are taken with AcquireImages or
 * AcquireCompositeImage, and single pixels are queried by X and Y.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	/// <summary>
	/// Members are listed in the order of the native vtable, because an IUnknown-based interface is
	/// called by slot position. Reordering or inserting members here changes which native method
	/// runs.
	/// </summary>
	[Guid("45579D5B-F0A9-4E28-9AEB-EF251D57DFA9")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	[ComImport]
	public interface IPhaseEngine : IEdsColoringEngine
	{
		/// <summary>
		/// EDS samples arrive as a SAFEARRAY of unsigned 16-bit values, tagged with the acquisition
		/// state they belong to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsData([In] AcquisitionState State, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI2)][In] ushort[] EdsData);

		/// <summary>
		/// Takes a MaPromise object instead of returning a value, so no result comes back through
		/// the return type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void FlushEdsData([MarshalAs(UnmanagedType.Interface)][In] MaPromise promise);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void DumpInternalState([MarshalAs(UnmanagedType.BStr)] string TargetDir);

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Render();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireCompositeImage();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IEdsColoringEngineImages AcquireImages();

		/// <summary>
		/// Counts are unsigned 32-bit and energies unsigned 16-bit, and each travels as its own
		/// SAFEARRAY. Nothing on this side checks that their lengths agree with each other or with
		/// Area.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ProcessEdsRectangleData([In] MaRectangle Area, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UINT)][In] uint[] CountsPerPoint, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI2)][In] ushort[] Energies, [MarshalAs(UnmanagedType.Interface)][In] MaPromise promise);

		/// <summary>
		/// Configs are handled in getter and setter pairs, and each setter takes a whole config
		/// object rather than single values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IComponentsAnalysisConfig GetComponentsAnalysisConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentsAnalysisConfig([MarshalAs(UnmanagedType.Interface)][In] IComponentsAnalysisConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPhasesAnalysisConfig GetPhasesAnalysisConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPhasesAnalysisConfig([MarshalAs(UnmanagedType.Interface)][In] IPhasesAnalysisConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPhaseEngineAnalysisConfig GetEngineAnalysisConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetEngineAnalysisConfig([MarshalAs(UnmanagedType.Interface)][In] IPhaseEngineAnalysisConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IComponentsColoringConfig GetComponentsColoringConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetComponentsColoringConfig([MarshalAs(UnmanagedType.Interface)][In] IComponentsColoringConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPhasesColoringConfig GetPhasesColoringConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPhasesColoringConfig([MarshalAs(UnmanagedType.Interface)][In] IPhasesColoringConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IPhasesCompositionConfig GetPhasesCompositionConfig();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetPhasesCompositionConfig([MarshalAs(UnmanagedType.Interface)][In] IPhasesCompositionConfig Configuration);

		[MethodImpl(MethodImplOptions.InternalCall)]
		PhaseEngineOutputMode GetEngineOutputMode();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void SetEngineOutputMode([In] PhaseEngineOutputMode Mode);

		/// <summary>
		/// X and Y are unsigned 16-bit, so coordinates run from 0 to 65535. The composition comes
		/// back as a SAFEARRAY of doubles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R8)]
		double[] GetComponentsCompositionAt([In] ushort X, [In] ushort Y);

		/// <summary>
		/// Returns the phase index as an unsigned 32-bit number, using the same X and Y coordinates
		/// as GetComponentsCompositionAt.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		uint GetPhaseIndexAt([In] ushort X, [In] ushort Y);
	}

}
