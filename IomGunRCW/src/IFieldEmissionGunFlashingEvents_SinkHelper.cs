/*
 * Receives the flashing callbacks from a COM connection point and forwards each to a .NET
 * delegate. The event provider creates one sink per subscribed handler and fills just one of the
 * three delegate fields, so each sink forwards one kind of event and drops the other callbacks.
 * m_dwCookie holds the Advise cookie the provider later passes to Unadvise.
 */
using System.Runtime.InteropServices;

namespace IomGunRCW;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IFieldEmissionGunFlashingEvents_SinkHelper : IFieldEmissionGunFlashingEvents
{
    /// <summary>
    /// Each delegate field is null unless the provider assigned it; a null field makes the matching
    /// callback a no-op.
    /// </summary>
    public IFieldEmissionGunFlashingEvents_AdvisedFlashingChangedEventHandler m_AdvisedFlashingChangedDelegate;

    public IFieldEmissionGunFlashingEvents_HighTemperatureFlashingCountChangedEventHandler m_HighTemperatureFlashingCountChangedDelegate;

    public IFieldEmissionGunFlashingEvents_FlashingCompletedEventHandler m_FlashingCompletedDelegate;

    /// <summary>
    /// Cookie from IConnectionPoint.Advise, needed by Unadvise to detach exactly this sink.
    /// </summary>
    public int m_dwCookie;

    public void AdvisedFlashingChanged(enFegFlashingType flashingType)
    {
        if (m_AdvisedFlashingChangedDelegate != null)
        {
            m_AdvisedFlashingChangedDelegate(flashingType);
        }
    }

    public void HighTemperatureFlashingCountChanged(int flashingCount)
    {
        if (m_HighTemperatureFlashingCountChangedDelegate != null)
        {
            m_HighTemperatureFlashingCountChangedDelegate(flashingCount);
        }
    }

    public void FlashingCompleted(bool succeeded)
    {
        if (m_FlashingCompletedDelegate != null)
        {
            m_FlashingCompletedDelegate(succeeded);
        }
    }

    internal IFieldEmissionGunFlashingEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_AdvisedFlashingChangedDelegate = null;
        m_HighTemperatureFlashingCountChangedDelegate = null;
        m_FlashingCompletedDelegate = null;
    }
}
