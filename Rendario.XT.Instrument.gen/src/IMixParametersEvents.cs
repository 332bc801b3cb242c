/*
 * Declares the callbacks a mixing object raises to its listeners; each of the four per-source
 * events carries the same source index and value as the matching IMixParameters setter.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
/// <summary>
/// InterfaceType(2) makes this a dispatch-only interface, so the source object invokes members by
/// DispId, and those numbers must stay as declared.
/// </summary>
[ComImport]
[Guid("4ADE6776-0DF6-4E31-91D6-7011D9B47282")]
[InterfaceType(2)]
[TypeLibType(4096)]
public interface IMixParametersEvents
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void OnTypeChanged([In] enMixType MixType);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void OnSourcesChanged([In] int Sources);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	void OnSourceRatioChanged([In] int Source, [In] double Ratio);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	void OnSourceColorBlackChanged([In] int Source, [In] int ColorBlack);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void OnSourceColorWhiteChanged([In] int Source, [In] int ColorWhite);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void OnSourceInvertedChanged([In] int Source, [In] int Inverted);
}
