/*
 * Gives typed access to per-source mixing settings on a COM object. Each setting is one indexed
 * COM property, exposed as a get_ and set_ method pair that takes the source index first.
 * ComImport with InternalCall routes every call to the COM object, so the declaration order here
 * sets the interface's slot layout.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen;
[ComImport]
[TypeLibType(4160)]
[Guid("3A33F1CF-D481-4094-BB8D-38EFC2FB3281")]
public interface IMixParameters
{
	/// <summary>
	/// get_SourceRatio and set_SourceRatio share DispId 6, which makes them the read and write
	/// halves of one property; each later pair follows the same pattern.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(6)]
	double get_SourceRatio([In] int Source);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(6)]
	void set_SourceRatio([In] int Source, [In] double Ratio);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(7)]
	int get_SourceColorBlack([In] int Source);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(7)]
	void set_SourceColorBlack([In] int Source, [In] int ColorBlack);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(8)]
	int get_SourceColorWhite([In] int Source);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(8)]
	void set_SourceColorWhite([In] int Source, [In] int ColorWhite);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(9)]
	int get_SourceInverted([In] int Source);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[SpecialName]
	[DispId(9)]
	void set_SourceInverted([In] int Source, [In] int Inverted);
}
