using System.Runtime.InteropServices;
using Rendario.Common.gen;

namespace IomGunRCW;

/// <summary>
/// Sink for the extraction events. Each instance carries the delegate of one added handler, and
/// callbacks without a delegate are ignored.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IFieldEmissionGunExtractionEvents_SinkHelper : IFieldEmissionGunExtractionEvents
{
    public IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler m_VoltageSettledDelegate;

    public IFieldEmissionGunExtractionEvents_RangeChangedEventHandler m_RangeChangedDelegate;

    public IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler m_TargetVoltageChangedDelegate;

    /// <summary>
    /// Cookie from Advise, used to Unadvise this sink.
    /// </summary>
    public int m_dwCookie;

    public void VoltageSettled(double voltage)
    {
        if (m_VoltageSettledDelegate != null)
        {
            m_VoltageSettledDelegate(voltage);
        }
    }

    public void RangeChanged(RangeFloat range)
    {
        if (m_RangeChangedDelegate != null)
        {
            m_RangeChangedDelegate(range);
        }
    }

    public void TargetVoltageChanged(double targetVoltage)
    {
        if (m_TargetVoltageChangedDelegate != null)
        {
            m_TargetVoltageChangedDelegate(targetVoltage);
        }
    }

    internal IFieldEmissionGunExtractionEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_VoltageSettledDelegate = null;
        m_RangeChangedDelegate = null;
        m_TargetVoltageChangedDelegate = null;
    }
}
