using System;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Needle Type as returned by function GetNeedleType()
	/// </summary>
	public enum enManipulatorNeedleType
	{
		/// <summary>
		/// Non-rotational is zero, so a default value reads as non-rotational.
		/// </summary>
		enManipulatorNonRotationalNeedle = 0,
		enManipulatorRotationalNeedle = 1
	}
}
