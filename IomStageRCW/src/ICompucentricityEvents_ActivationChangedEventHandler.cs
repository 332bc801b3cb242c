/*
 * Handler type the sink helper calls with the new activation state.
 */
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ComVisible(false)]
    public delegate void ICompucentricityEvents_ActivationChangedEventHandler([In] bool isActivated);
}
