/*
 * Relays energy-filter notifications to whatever handlers have been attached: the sealed sink
 * implements IEnergyFilterEvents2, and each of its event methods forwards its single argument
 * unchanged to a matching public delegate field. The constructor starts every delegate field as
 * null and the cookie as zero, so a newly built sink drops every notification until code in the
 * same assembly assigns handlers. Each handler is called synchronously on whatever thread invokes
 * the interface method.
 */
namespace IOM {
    using System.Runtime.InteropServices;
    /// <summary>
    /// With ClassInterfaceType.None, COM sees no class interface for this type and reaches it only
    /// through IEnergyFilterEvents2. FHidden marks the type as hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEnergyFilterEvents2_SinkHelper : IEnergyFilterEvents2 {
        /// <summary>
        /// There is one public delegate field per interface method, and each is paired by name with
        /// its event. The fields are written directly rather than through add or remove accessors,
        /// so assigning a field replaces any handler already there, and setting it to null stops
        /// forwarding for that event.
        /// </summary>
        public IEnergyFilterEvents2_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public IEnergyFilterEvents2_ModeChangedEventHandler m_ModeChangedDelegate;
        public IEnergyFilterEvents2_ApertureChangedEventHandler m_ApertureChangedDelegate;
        public IEnergyFilterEvents2_DispersionChangedEventHandler m_DispersionChangedDelegate;
        public IEnergyFilterEvents2_ActiveDriftTubeSettingChangedEventHandler m_ActiveDriftTubeSettingChangedDelegate;
        public IEnergyFilterEvents2_SupportedDispersionsChangedEventHandler m_SupportedDispersionsChangedDelegate;
        public IEnergyFilterEvents2_IlluminateDetectorUniformlyChangedEventHandler m_IlluminateDetectorUniformlyChangedDelegate;
        public IEnergyFilterEvents2_SupportsIlluminateDetectorUniformlyChangedEventHandler m_SupportsIlluminateDetectorUniformlyChangedDelegate;
        public IEnergyFilterEvents2_PrismEnergyShiftChangedEventHandler m_PrismEnergyShiftChangedDelegate;
        public IEnergyFilterEvents2_HighTensionEnergyShiftChangedEventHandler m_HighTensionEnergyShiftChangedDelegate;
        public IEnergyFilterEvents2_SupportedMagnificationsChangedEventHandler m_SupportedMagnificationsChangedDelegate;
        public IEnergyFilterEvents2_MagnificationChangedEventHandler m_MagnificationChangedDelegate;
        public IEnergyFilterEvents2_HighTensionEnergyShiftIsAvailableChangedEventHandler m_HighTensionEnergyShiftIsAvailableChangedDelegate;
        public IEnergyFilterEvents2_HighTensionEnergyShiftSettledEventHandler m_HighTensionEnergyShiftSettledDelegate;
        /// <summary>
        /// Stores an integer for the code that owns this sink. It starts at zero, and none of the
        /// methods here read or change it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Every forwarding method follows the same pattern. If the delegate is null, the method
        /// returns without doing anything, which avoids a NullReferenceException. Otherwise it
        /// invokes the delegate with the received argument, so a multicast delegate runs each of
        /// its handlers in turn. Any exception a handler throws propagates back out of the
        /// interface call.
        /// </summary>
        public void IsAvailableChanged(bool IsAvailable) {
            if ((this.m_IsAvailableChangedDelegate != null)) {
                this.m_IsAvailableChangedDelegate(IsAvailable);
            }
        }
        public void ModeChanged(EnergyFilterMode EnergyFilterMode) {
            if ((this.m_ModeChangedDelegate != null)) {
                this.m_ModeChangedDelegate(EnergyFilterMode);
            }
        }
        public void ApertureChanged(IEnergyFilterAperture2 pIEnergyFilterAperture) {
            if ((this.m_ApertureChangedDelegate != null)) {
                this.m_ApertureChangedDelegate(pIEnergyFilterAperture);
            }
        }
        public void DispersionChanged(IEnergyFilterDispersion2 pIEnergyFilterDispersion) {
            if ((this.m_DispersionChangedDelegate != null)) {
                this.m_DispersionChangedDelegate(pIEnergyFilterDispersion);
            }
        }
        /// <summary>
        /// The parameter type here is EnergyFilterDriftTubeSetting2 rather than an interface type,
        /// and it is passed to the handler exactly as received.
        /// </summary>
        public void ActiveDriftTubeSettingChanged(EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting) {
            if ((this.m_ActiveDriftTubeSettingChangedDelegate != null)) {
                this.m_ActiveDriftTubeSettingChangedDelegate(pIEnergyFilterDriftTubeSetting);
            }
        }
        public void SupportedDispersionsChanged(IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection) {
            if ((this.m_SupportedDispersionsChangedDelegate != null)) {
                this.m_SupportedDispersionsChangedDelegate(pIEnergyFilterDispersionCollection);
            }
        }
        public void IlluminateDetectorUniformlyChanged(bool IlluminateDetectorUniformlyChanged) {
            if ((this.m_IlluminateDetectorUniformlyChangedDelegate != null)) {
                this.m_IlluminateDetectorUniformlyChangedDelegate(IlluminateDetectorUniformlyChanged);
            }
        }
        public void SupportsIlluminateDetectorUniformlyChanged(bool SupportsIlluminateDetectorUniformly) {
            if ((this.m_SupportsIlluminateDetectorUniformlyChangedDelegate != null)) {
                this.m_SupportsIlluminateDetectorUniformlyChangedDelegate(SupportsIlluminateDetectorUniformly);
            }
        }
        /// <summary>
        /// The double is forwarded without conversion or rounding. For example, a value of 1.5
        /// reaches the handler as 1.5.
        /// </summary>
        public void PrismEnergyShiftChanged(double Value) {
            if ((this.m_PrismEnergyShiftChangedDelegate != null)) {
                this.m_PrismEnergyShiftChangedDelegate(Value);
            }
        }
        public void HighTensionEnergyShiftChanged(double Value) {
            if ((this.m_HighTensionEnergyShiftChangedDelegate != null)) {
                this.m_HighTensionEnergyShiftChangedDelegate(Value);
            }
        }
        public void SupportedMagnificationsChanged(IEnergyFilterMagnificationCollection2 pICollection) {
            if ((this.m_SupportedMagnificationsChangedDelegate != null)) {
                this.m_SupportedMagnificationsChangedDelegate(pICollection);
            }
        }
        public void MagnificationChanged(IEnergyFilterMagnification2 pIMagnification) {
            if ((this.m_MagnificationChangedDelegate != null)) {
                this.m_MagnificationChangedDelegate(pIMagnification);
            }
        }
        public void HighTensionEnergyShiftIsAvailableChanged(bool IsAvailable) {
            if ((this.m_HighTensionEnergyShiftIsAvailableChangedDelegate != null)) {
                this.m_HighTensionEnergyShiftIsAvailableChangedDelegate(IsAvailable);
            }
        }
        /// <summary>
        /// The settled energy shift is forwarded the same way as the value in
        /// HighTensionEnergyShiftChanged, but it goes to its own separate delegate, so each event
        /// has its own handler.
        /// </summary>
        public void HighTensionEnergyShiftSettled(double energyShift) {
            if ((this.m_HighTensionEnergyShiftSettledDelegate != null)) {
                this.m_HighTensionEnergyShiftSettledDelegate(energyShift);
            }
        }
        /// <summary>
        /// Being internal, the constructor lets only code in this assembly create sinks. That code
        /// is then the only place that assigns the delegate fields and the cookie.
        /// </summary>
        internal IEnergyFilterEvents2_SinkHelper() {
            // These assignments match the default values the runtime already gives fields, so a
            // new sink reaches the same empty state either way.
            this.m_dwCookie = 0;
            this.m_IsAvailableChangedDelegate = null;
            this.m_ModeChangedDelegate = null;
            this.m_ApertureChangedDelegate = null;
            this.m_DispersionChangedDelegate = null;
            this.m_ActiveDriftTubeSettingChangedDelegate = null;
            this.m_SupportedDispersionsChangedDelegate = null;
            this.m_IlluminateDetectorUniformlyChangedDelegate = null;
            this.m_SupportsIlluminateDetectorUniformlyChangedDelegate = null;
            this.m_PrismEnergyShiftChangedDelegate = null;
            this.m_HighTensionEnergyShiftChangedDelegate = null;
            this.m_SupportedMagnificationsChangedDelegate = null;
            this.m_MagnificationChangedDelegate = null;
            this.m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
            this.m_HighTensionEnergyShiftSettledDelegate = null;
        }
    }
}
