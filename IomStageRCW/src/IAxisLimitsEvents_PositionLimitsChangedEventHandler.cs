/*
 * Handler type the sink helper calls with an axis and its new Range.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ComVisible(false)]
    public delegate void IAxisLimitsEvents_PositionLimitsChangedEventHandler([In, ComAliasName("IomStageRCW.enStageAxis")] enStageAxis axis, [In] Range newLimits);
}
