/*
 * A delegate whose signature matches ChromaticAberrationCoefficientChanged; ComVisible(false)
 * keeps it hidden from COM.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
	[ComVisible(false)]
	public delegate void IProjectionSystemPropertiesEvents_ChromaticAberrationCoefficientChangedEventHandler();
}
