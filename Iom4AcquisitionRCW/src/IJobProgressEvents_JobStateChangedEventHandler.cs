/*
 * Handler type whose signature mirrors JobStateChanged; ComVisible(false) keeps it out of COM.
 */
using System.Runtime.InteropServices;
namespace Iom4AcquisitionRCW
{
	[ComVisible(false)]
	public delegate void IJobProgressEvents_JobStateChangedEventHandler([In] JobState newState);
}
