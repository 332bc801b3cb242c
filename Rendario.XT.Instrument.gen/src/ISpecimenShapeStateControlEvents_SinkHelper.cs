/*
 * Implements the ISpecimenShapeStateControlEvents callback interface so that a COM server can
 * raise its nine events into .NET delegates. Each interface method checks its own public delegate
 * field and invokes it with the received arguments, or returns without effect when that field is
 * null. The constructor clears the cookie and every delegate, so a new helper does nothing until
 * its fields are assigned.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime;


    /// <summary>
    /// FHidden hides the class in an exported type library, and ClassInterfaceType.None generates
    /// no class interface, so COM reaches the object through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISpecimenShapeStateControlEvents_SinkHelper : ISpecimenShapeStateControlEvents
    {
        /// <summary>
        /// One public delegate field per event; any of them may be null, and any combination may be
        /// set.
        /// </summary>
        public ISpecimenShapeStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public ISpecimenShapeStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Public int slot, zeroed by the constructor; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The null check lets the COM server raise events for which no handler was attached.
        /// </summary>
        public void OnValueChanged(enSpecimenShapeType newVal)
        {
            if ((m_OnValueChangedDelegate != null))
            {
                m_OnValueChangedDelegate(newVal);
            }
        }

        public void OnTargetValueChanged(enSpecimenShapeType newVal)
        {
            if ((m_OnTargetValueChangedDelegate != null))
            {
                m_OnTargetValueChangedDelegate(newVal);
            }
        }

        /// <summary>
        /// The only callback without arguments; it still runs only when a handler is set.
        /// </summary>
        public void OnFinished()
        {
            if ((m_OnFinishedDelegate != null))
            {
                m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// OnControllableChanged and OnAbortableChanged carry bool values, unlike the int values of
        /// OnError and _OnSynchronizedChanged.
        /// </summary>
        public void OnControllableChanged(bool newVal)
        {
            if ((m_OnControllableChangedDelegate != null))
            {
                m_OnControllableChangedDelegate(newVal);
            }
        }

        public void OnAbortableChanged(bool newState)
        {
            if ((m_OnAbortableChangedDelegate != null))
            {
                m_OnAbortableChangedDelegate(newState);
            }
        }

        public void OnStateAllowedChanged(enSpecimenShapeType State)
        {
            if ((m_OnStateAllowedChangedDelegate != null))
            {
                m_OnStateAllowedChangedDelegate(State);
            }
        }

        public void OnStateDisallowedChanged(enSpecimenShapeType State)
        {
            if ((m_OnStateDisallowedChangedDelegate != null))
            {
                m_OnStateDisallowedChangedDelegate(State);
            }
        }

        public void OnError(int newVal)
        {
            if ((m_OnErrorDelegate != null))
            {
                m_OnErrorDelegate(newVal);
            }
        }

        /// <summary>
        /// The member name is used as the interface declares it and forwards newval to the matching
        /// delegate field unchanged.
        /// </summary>
        public void _OnSynchronizedChanged(int newval)
        {
            if ((m__OnSynchronizedChangedDelegate != null))
            {
                m__OnSynchronizedChangedDelegate(newval);
            }
        }

        /// <summary>
        /// Internal, so helpers can only be created inside this assembly; every field starts
        /// cleared, so all nine callbacks do nothing until their delegates are set.
        /// </summary>
        internal ISpecimenShapeStateControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;
            m_OnTargetValueChangedDelegate = null;
            m_OnFinishedDelegate = null;
            m_OnControllableChangedDelegate = null;
            m_OnAbortableChangedDelegate = null;
            m_OnStateAllowedChangedDelegate = null;
            m_OnStateDisallowedChangedDelegate = null;
            m_OnErrorDelegate = null;
            m__OnSynchronizedChangedDelegate = null;
        }
    }
}
