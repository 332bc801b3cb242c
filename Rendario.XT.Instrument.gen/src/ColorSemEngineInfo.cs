/*
 * Two BSTR strings in sequential layout, Name then Type. An array of these is returned by
 * CoColorSemManagerClass.GetAvailableEngines.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[Guid("F6780BAD-026F-4F31-B2DE-C6D2A9580FEA")]
	public struct ColorSemEngineInfo
	{
		[MarshalAs(UnmanagedType.BStr)]
		public string Name;

		[MarshalAs(UnmanagedType.BStr)]
		public string Type;
	}
}
