/*
 * Declares the COM interface for normalization, joining methods with events.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	/// <summary>
	/// Bans best-fit character mapping, and ThrowOnUnmappableChar makes unmappable characters
	/// throw.
	/// </summary>
	[ComImport, CoClass(typeof(CoNormalizationClass)), Guid("29917393-0C67-464D-A9F9-70C7C53A99DC"), BestFitMapping(false, ThrowOnUnmappableChar = true)]
	public interface CoNormalization : INormalization, INormalizationEvents_Event
	{
	}
}
