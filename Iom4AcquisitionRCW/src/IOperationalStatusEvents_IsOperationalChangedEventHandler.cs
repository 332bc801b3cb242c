/*
 * Handler type whose signature mirrors IsOperationalChanged; ComVisible(false) keeps it out of
 * COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IOperationalStatusEvents_IsOperationalChangedEventHandler([In] OperationalStatusInfo statusInfo);
}
