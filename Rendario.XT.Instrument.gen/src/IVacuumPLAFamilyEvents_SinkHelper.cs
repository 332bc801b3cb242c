/*
 * Receives events from a COM source for a vacuum PLA-family object and passes each one to a .NET
 * delegate. The COM side may call any of the nine interface methods on the sink. Each method
 * checks its own delegate field and does nothing when that field is null, so a helper with one
 * delegate set reacts only to that event. m_dwCookie holds the connection cookie for whichever
 * code in this assembly advises the helper.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented events interface to COM, and FHidden
    /// marks the type as hidden in the type library.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IVacuumPLAFamilyEvents_SinkHelper : Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents
    {
        /// <summary>
        /// The delegate fields are public so the advising code can set them after Advise. The null
        /// checks in the methods skip any call made before that.
        /// </summary>
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler m_OnErrorDelegate;
        public Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Connection cookie kept for Unadvise. The constructor sets it to zero and leaves it for
        /// the advising code to overwrite.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The enVacuumPLAFamily value is passed to the delegate unchanged.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enVacuumPLAFamily State)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(State);
            }
            return;
        }
        
        public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enVacuumPLAFamily State)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// Parameterless notification, forwarded only when m_OnFinishedDelegate is set.
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
            }
            return;
        }
        
        /// <summary>
        /// Forwards the bool as received. The abortable method below follows the same pattern with
        /// its own field.
        /// </summary>
        public void OnControllableChanged(bool Value)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(Value);
            }
            return;
        }
        
        public void OnAbortableChanged(bool Value)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
            return;
        }
        
        /// <summary>
        /// The allowed and disallowed notifications use separate delegate fields, so a handler set
        /// for one never receives the other.
        /// </summary>
        public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enVacuumPLAFamily State)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
            return;
        }
        
        public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enVacuumPLAFamily State)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// Passes the int error code as received, with no mapping.
        /// </summary>
        public void OnError(int Error)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(Error);
            }
            return;
        }
        
        /// <summary>
        /// Forwards the int value unchanged to m__OnSynchronizedChangedDelegate.
        /// </summary>
        public void _OnSynchronizedChanged(int Value)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
            return;
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. It starts with every delegate
        /// null and a zero cookie.
        /// </summary>
        internal IVacuumPLAFamilyEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnStateAllowedChangedDelegate = null;
            this.m_OnStateDisallowedChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
            return;
        }
    }
}
