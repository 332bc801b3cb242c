/*
 * A COM callback interface with a single notification that takes no arguments. The native side
 * calls ChromaticAberrationCoefficientChanged on a sink object that implements it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[Guid("C51CBE34-B770-40DC-A285-1DD23D470D96"), TypeLibType(16), ComImport, InterfaceType(1)]
	public interface IProjectionSystemPropertiesEvents
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ChromaticAberrationCoefficientChanged();
	}
}
