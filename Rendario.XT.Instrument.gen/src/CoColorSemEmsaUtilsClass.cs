/*
 * Declares a COM class that builds an EMSA object from spectrum metadata and a uint array, and
 * returns it as raw IUnknown.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("7EDAF256-2101-424D-9142-340BF80D8D1B")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CoColorSemEmsaUtilsClass : IColorSemEmsaUtils, CoColorSemEmsaUtils
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object CreateEmsaFromSpectrum([In] [MarshalAs(UnmanagedType.Interface)] CoColorSemSpectrumMetadata metadata, [In] uint[] energies);

		/// <summary>
		/// Takes the IUnknown produced by CreateEmsaFromSpectrum, or any other object, as its only
		/// argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddTauMetadataToEmsa([In] [MarshalAs(UnmanagedType.IUnknown)] object emsa);
	}
}
