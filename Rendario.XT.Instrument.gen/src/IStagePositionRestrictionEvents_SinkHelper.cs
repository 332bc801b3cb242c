/*
 * Receives IStagePositionRestrictionEvents calls from the COM source and forwards GeometryChanged,
 * which has no argument, and ActiveChanged, with its bool, to the delegates the provider set. An
 * unset delegate makes the call do nothing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// COM sees only the events interface, not a class interface, and FHidden hides the type in
    /// type library listings.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IStagePositionRestrictionEvents_SinkHelper : IStagePositionRestrictionEvents
    {
        // Methods
        public void GeometryChanged()
        {
            if (this.m_GeometryChangedDelegate != null)
            {
                this.m_GeometryChangedDelegate();
            }
        }

        public void ActiveChanged(bool value)
        {
            if (this.m_ActiveChangedDelegate != null)
            {
                this.m_ActiveChangedDelegate(value);
            }
        }

        internal IStagePositionRestrictionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_GeometryChangedDelegate = null;
            this.m_ActiveChangedDelegate = null;
        }

        // Fields
        public IStagePositionRestrictionEvents_GeometryChangedEventHandler m_GeometryChangedDelegate;
        public IStagePositionRestrictionEvents_ActiveChangedEventHandler m_ActiveChangedDelegate;
        /// <summary>
        /// Holds the cookie from Advise, which the provider uses to Unadvise this sink.
        /// </summary>
        public int m_dwCookie;
    }


}
