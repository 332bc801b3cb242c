/*
 * Receives energy-filter event callbacks from a COM source through the IEnergyFilterEvents4
 * interface and forwards each one to its own delegate field. Every callback method checks only its
 * matching field and returns silently when that field is null, so a sink with only one field set
 * ignores the other fifteen events. m_dwCookie holds the connection cookie so whoever advised the
 * sink can unadvise it later. The constructor starts all sixteen delegates as null and the cookie
 * as zero.
 */
#pragma warning disable 1591

namespace IOM
{
    using System.Runtime.InteropServices;

    //------------------------------------------------------------------------------
    // SinkHelper
    //------------------------------------------------------------------------------
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEnergyFilterEvents4_SinkHelper : IEnergyFilterEvents4
    {

        /// <summary>
        /// The fields are public so code that advises the sink can attach a handler after
        /// construction; there is one per callback method below, and each is used by that method
        /// alone.
        /// </summary>
        public IEnergyFilterEvents4_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public IEnergyFilterEvents4_OpticsStateChangedEventHandler m_OpticsStateChangedDelegate;
        public IEnergyFilterEvents4_ModeChangedEventHandler m_ModeChangedDelegate;
        public IEnergyFilterEvents4_ApertureChangedEventHandler m_ApertureChangedDelegate;
        public IEnergyFilterEvents4_DispersionChangedEventHandler m_DispersionChangedDelegate;
        public IEnergyFilterEvents4_ActiveDriftTubeSettingChangedEventHandler m_ActiveDriftTubeSettingChangedDelegate;
        public IEnergyFilterEvents4_SupportedDispersionsChangedEventHandler m_SupportedDispersionsChangedDelegate;
        public IEnergyFilterEvents4_IlluminateDetectorUniformlyChangedEventHandler m_IlluminateDetectorUniformlyChangedDelegate;
        public IEnergyFilterEvents4_SupportsIlluminateDetectorUniformlyChangedEventHandler m_SupportsIlluminateDetectorUniformlyChangedDelegate;
        public IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler m_PrismEnergyShiftChangedDelegate;
        public IEnergyFilterEvents4_HighTensionEnergyShiftChangedEventHandler m_HighTensionEnergyShiftChangedDelegate;
        public IEnergyFilterEvents4_SupportedMagnificationsChangedEventHandler m_SupportedMagnificationsChangedDelegate;
        public IEnergyFilterEvents4_MagnificationChangedEventHandler m_MagnificationChangedDelegate;
        public IEnergyFilterEvents4_HighTensionEnergyShiftIsAvailableChangedEventHandler m_HighTensionEnergyShiftIsAvailableChangedDelegate;
        public IEnergyFilterEvents4_HighTensionEnergyShiftSettledEventHandler m_HighTensionEnergyShiftSettledDelegate;
        public IEnergyFilterEvents4_SupportedModesChangedEventHandler m_SupportedModesChangedDelegate;
        /// <summary>
        /// Holds the connection cookie from Advise; it is zero until assigned and is meaningful
        /// only to the connection point that issued it.
        /// </summary>
        public int m_dwCookie;


        /// <summary>
        /// Forwards the flag as received; with no handler set, the event is dropped.
        /// </summary>
        public void IsAvailableChanged(bool IsAvailable)
        {
            // An exception thrown by the handler is not caught here, so it leaves this method back
            // toward the COM caller.
            if ((m_IsAvailableChangedDelegate != null))
            {
                m_IsAvailableChangedDelegate(IsAvailable);
            }
        }

        /// <summary>
        /// The enum value is passed on without validation, so values outside the declared members
        /// reach the handler unchanged.
        /// </summary>
        public void OpticsStateChanged(FilterOpticsState opticsState)
        {
            if ((m_OpticsStateChangedDelegate != null))
            {
                m_OpticsStateChangedDelegate(opticsState);
            }
        }

        public void ModeChanged(EnergyFilterMode Mode)
        {
            if ((m_ModeChangedDelegate != null))
            {
                m_ModeChangedDelegate(Mode);
            }
        }

        /// <summary>
        /// The aperture arrives as a COM interface reference and is handed to the handler as is.
        /// </summary>
        public void ApertureChanged(IEnergyFilterAperture2 Aperture)
        {
            if ((m_ApertureChangedDelegate != null))
            {
                m_ApertureChangedDelegate(Aperture);
            }
        }

        public void DispersionChanged(IEnergyFilterDispersion2 dispersion)
        {
            if ((m_DispersionChangedDelegate != null))
            {
                m_DispersionChangedDelegate(dispersion);
            }
        }

        /// <summary>
        /// The argument is passed through unchanged; this method neither checks nor stores it.
        /// </summary>
        public void ActiveDriftTubeSettingChanged(EnergyFilterDriftTubeSetting2 driftTubeSetting)
        {
            if ((m_ActiveDriftTubeSettingChangedDelegate != null))
            {
                m_ActiveDriftTubeSettingChangedDelegate(driftTubeSetting);
            }
        }

        /// <summary>
        /// Like every callback here, this only forwards; any processing of the collection is up to
        /// the handler.
        /// </summary>
        public void SupportedDispersionsChanged(IEnergyFilterDispersionCollection2 supportedDispersions)
        {
            if ((m_SupportedDispersionsChangedDelegate != null))
            {
                m_SupportedDispersionsChangedDelegate(supportedDispersions);
            }
        }

        public void IlluminateDetectorUniformlyChanged(bool isGoal)
        {
            if ((m_IlluminateDetectorUniformlyChangedDelegate != null))
            {
                m_IlluminateDetectorUniformlyChangedDelegate(isGoal);
            }
        }

        public void SupportsIlluminateDetectorUniformlyChanged(bool supports)
        {
            if ((m_SupportsIlluminateDetectorUniformlyChangedDelegate != null))
            {
                m_SupportsIlluminateDetectorUniformlyChangedDelegate(supports);
            }
        }

        /// <summary>
        /// The double is forwarded without any range check or conversion.
        /// </summary>
        public void PrismEnergyShiftChanged(double prismShift)
        {
            if ((m_PrismEnergyShiftChangedDelegate != null))
            {
                m_PrismEnergyShiftChangedDelegate(prismShift);
            }
        }

        public void HighTensionEnergyShiftChanged(double energyShift)
        {
            if ((m_HighTensionEnergyShiftChangedDelegate != null))
            {
                m_HighTensionEnergyShiftChangedDelegate(energyShift);
            }
        }

        public void SupportedMagnificationsChanged(IEnergyFilterMagnificationCollection2 supportedMagnifications)
        {
            if ((m_SupportedMagnificationsChangedDelegate != null))
            {
                m_SupportedMagnificationsChangedDelegate(supportedMagnifications);
            }
        }

        /// <summary>
        /// No field serves more than one event, so a subscriber to several events needs one field
        /// set per event.
        /// </summary>
        public void MagnificationChanged(IEnergyFilterMagnification2 magnification)
        {
            if ((m_MagnificationChangedDelegate != null))
            {
                m_MagnificationChangedDelegate(magnification);
            }
        }

        public void HighTensionEnergyShiftIsAvailableChanged(bool isAvailible)
        {
            if ((m_HighTensionEnergyShiftIsAvailableChangedDelegate != null))
            {
                m_HighTensionEnergyShiftIsAvailableChangedDelegate(isAvailible);
            }
        }

        /// <summary>
        /// This is separate from HighTensionEnergyShiftChanged: each has its own field, so a
        /// handler set for one does not receive the other.
        /// </summary>
        public void HighTensionEnergyShiftSettled(double energyShift)
        {
            if ((m_HighTensionEnergyShiftSettledDelegate != null))
            {
                m_HighTensionEnergyShiftSettledDelegate(energyShift);
            }
        }

        /// <summary>
        /// The array is forwarded as the same instance received, so the handler sees whatever the
        /// marshaler produced, including an empty array or null.
        /// </summary>
        public void SupportedModesChanged(EnergyFilterMode[] supportedModes)
        {
            if ((m_SupportedModesChangedDelegate != null))
            {
                m_SupportedModesChangedDelegate(supportedModes);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the explicit assignments repeat
        /// the field defaults of null and zero.
        /// </summary>
        internal IEnergyFilterEvents4_SinkHelper()
        {
            m_dwCookie = 0;
            m_IsAvailableChangedDelegate = null;
            m_OpticsStateChangedDelegate = null;
            m_ModeChangedDelegate = null;
            m_ApertureChangedDelegate = null;
            m_DispersionChangedDelegate = null;
            m_ActiveDriftTubeSettingChangedDelegate = null;
            m_SupportedDispersionsChangedDelegate = null;
            m_IlluminateDetectorUniformlyChangedDelegate = null;
            m_SupportsIlluminateDetectorUniformlyChangedDelegate = null;
            m_PrismEnergyShiftChangedDelegate = null;
            m_HighTensionEnergyShiftChangedDelegate = null;
            m_SupportedMagnificationsChangedDelegate = null;
            m_MagnificationChangedDelegate = null;
            m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
            m_HighTensionEnergyShiftSettledDelegate = null;
            m_SupportedModesChangedDelegate = null;
        }
    }

}
