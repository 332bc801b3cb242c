/*
 * Handler type whose signature mirrors ProtectionChanged; ComVisible(false) keeps it out of COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IProtectionStatusEvents_ProtectionChangedEventHandler([In] ProtectionStatusInfo info);
}
