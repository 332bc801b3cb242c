/*
 * Receives readout callbacks from a COM connection point and passes each to a .NET delegate. The
 * provider creates one sink per handler and sets only the delegate for that handler's event.
 * Callbacks for the other two readouts hit a null field and are ignored. m_dwCookie holds the
 * Advise cookie the provider uses to detach the sink.
 */
using System.Runtime.InteropServices;

namespace IomGunRCW;

[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IFieldEmissionGunReadoutsEvents_SinkHelper : IFieldEmissionGunReadoutsEvents
{
    public IFieldEmissionGunReadoutsEvents_BeamCurrentChangedEventHandler m_BeamCurrentChangedDelegate;

    public IFieldEmissionGunReadoutsEvents_EmissionCurrentChangedEventHandler m_EmissionCurrentChangedDelegate;

    public IFieldEmissionGunReadoutsEvents_TemperatureChangedEventHandler m_TemperatureChangedDelegate;

    /// <summary>
    /// Cookie returned by Advise and given back to Unadvise; it stays 0 until the provider stores
    /// it.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The value is passed through unchanged; a null delegate makes the callback a no-op.
    /// </summary>
    public void BeamCurrentChanged(double beamCurrent)
    {
        if (m_BeamCurrentChangedDelegate != null)
        {
            m_BeamCurrentChangedDelegate(beamCurrent);
        }
    }

    public void EmissionCurrentChanged(double emissionCurrent)
    {
        if (m_EmissionCurrentChangedDelegate != null)
        {
            m_EmissionCurrentChangedDelegate(emissionCurrent);
        }
    }

    public void TemperatureChanged(double temperature)
    {
        if (m_TemperatureChangedDelegate != null)
        {
            m_TemperatureChangedDelegate(temperature);
        }
    }

    internal IFieldEmissionGunReadoutsEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_BeamCurrentChangedDelegate = null;
        m_EmissionCurrentChangedDelegate = null;
        m_TemperatureChangedDelegate = null;
    }
}
