/*
 * Receives the parameter-position event callbacks and forwards each one to its stored delegate,
 * doing nothing when that delegate is null. The constructor starts with no delegates and a zero
 * cookie.
 */
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// FHidden hides the type from type-library browsers. ClassInterfaceType.None generates no
    /// class interface, so COM callers reach it only through IParameterPositionEvents.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IParameterPositionEvents_SinkHelper : IParameterPositionEvents
    {
        // Fields
        public Rendario.XT.Instrument.gen.IParameterPositionEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IParameterPositionEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;
        public int m_dwCookie;
        // Methods
        public void OnValueChanged()
        {
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate.Invoke();
            }
        }

        public void OnAccessibleChanged(Rendario.XT.Common.gen.enAccessType AccessType)
        {
            if (this.m_OnAccessibleChangedDelegate != null)
            {
                this.m_OnAccessibleChangedDelegate.Invoke(AccessType);
            }
        }

        internal IParameterPositionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnAccessibleChangedDelegate = null;
        }

    }
}
