/*
 * Lets new CoBeamMask() create CoBeamMaskClass; the reference offers IBeamMask only, without the
 * mask events.
 */
using System;
using System.Runtime.InteropServices;

namespace IomBeamMaskRCW
{
	[ComImport, Guid("BD697C5D-5057-4940-8FE9-5C54A806177E"), CoClass(typeof(CoBeamMaskClass))]
	public interface CoBeamMask : IBeamMask
	{
	}
}
