using System;

namespace Maps.Licensing.Providers
{
	/// <summary>
	/// Option flags of a B'Protected licence.
	/// </summary>
	[Flags]
	public enum BProtectedOptions
	{
		None = 0,
		BigSnapshot = 0x0001,
		XtOnline = 0x0002,
		LaOnline = 0x0004,
		TemOnline = 0x0008,
		PhenomOnline = 0x0010,
		Analytics = 0x0020,
		ExternalImageImport = 0x0040,
		StageCorrelation = 0x0080,
		ColorCorrelation = 0x0100,
		Stitching = 0x0200,
		ArrayTomography = 0x0400,
		Mineralogy = 0x0800
	}

	/// <summary>
	/// A TEM licence dongle.
	/// </summary>
	internal interface IDongle
	{
		bool IsDonglePresent { get; }
	}
}
