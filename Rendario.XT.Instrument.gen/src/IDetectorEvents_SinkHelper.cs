/*
 * Receives IDetectorEvents calls from a COM source and forwards each one to the managed delegate
 * stored for it, doing nothing when that delegate is null. The event provider fills in one
 * delegate and the cookie for each instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM sees only IDetectorEvents, and FHidden marks the
    /// type as hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDetectorEvents_SinkHelper : IDetectorEvents
    {
        // Methods
        public void OnDetectorDescriptionChanged(string value)
        {
            // A helper from the provider carries only one delegate, so calls for the other two
            // events arrive here with null and are dropped.
            if (this.m_OnDetectorDescriptionChangedDelegate != null)
            {
                this.m_OnDetectorDescriptionChangedDelegate(value);
            }
        }

        public void OnDetectorSelectableChanged(bool value)
        {
            if (this.m_OnDetectorSelectableChangedDelegate != null)
            {
                this.m_OnDetectorSelectableChangedDelegate(value);
            }
        }

        public void OnDetectorEnabledChanged(bool value)
        {
            if (this.m_OnDetectorEnabledChangedDelegate != null)
            {
                this.m_OnDetectorEnabledChangedDelegate(value);
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers, and every field starts empty until the
        /// provider sets it.
        /// </summary>
        internal IDetectorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnDetectorDescriptionChangedDelegate = null;
            this.m_OnDetectorSelectableChangedDelegate = null;
            this.m_OnDetectorEnabledChangedDelegate = null;
        }

        // Fields
        public IDetectorEvents_OnDetectorDescriptionChangedEventHandler m_OnDetectorDescriptionChangedDelegate;
        public IDetectorEvents_OnDetectorSelectableChangedEventHandler m_OnDetectorSelectableChangedDelegate;
        public IDetectorEvents_OnDetectorEnabledChangedEventHandler m_OnDetectorEnabledChangedDelegate;
        /// <summary>
        /// Holds the cookie returned by Advise, which is needed to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;
    }


}
