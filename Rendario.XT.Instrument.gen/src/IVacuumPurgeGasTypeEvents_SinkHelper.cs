/*
 * Receives callbacks from a COM source for a vacuum purge gas type and forwards each callback to a
 * matching .NET delegate. The helper holds one delegate field per callback, nine in all, plus the
 * cookie under which it was advised. Every callback method checks its own delegate and calls it
 * with the arguments unchanged, or does nothing if that delegate is null. A helper can carry any
 * mix of delegates, and unset ones simply make their callbacks no-ops.
 */
namespace Rendario.XT.Instrument.gen;

using System;
using System.Runtime.InteropServices;


/// <summary>
/// FHidden hides the class from type library browsers, and ClassInterfaceType.None means COM sees
/// only the event interface.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IVacuumPurgeGasTypeEvents_SinkHelper : IVacuumPurgeGasTypeEvents
{
    public IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler
        m_OnValueChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler
        m_OnTargetValueChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnFinishedEventHandler
        m_OnFinishedDelegate;

    public IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler
        m_OnControllableChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler
        m_OnAbortableChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler
        m_OnStateAllowedChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler
        m_OnStateDisallowedChangedDelegate;

    public IVacuumPurgeGasTypeEvents_OnErrorEventHandler
        m_OnErrorDelegate;

    public IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler
        m__OnSynchronizedChangedDelegate;

    /// <summary>
    /// Cookie from IConnectionPoint.Advise, used later to unadvise this sink.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Passes the new gas type value through when a handler is set.
    /// </summary>
    public void OnValueChanged(enVacuumPurgeGasType value)
    {
        if (m_OnValueChangedDelegate != null)
            m_OnValueChangedDelegate(value);
    }

    public void OnTargetValueChanged(enVacuumPurgeGasType targetValue)
    {
        if (m_OnTargetValueChangedDelegate != null)
            m_OnTargetValueChangedDelegate(targetValue);
    }

    public void OnFinished()
    {
        if (m_OnFinishedDelegate != null)
            m_OnFinishedDelegate();
    }

    /// <summary>
    /// Forwards the controllable flag as received.
    /// </summary>
    public void OnControllableChanged(Boolean controllable)
    {
        if (m_OnControllableChangedDelegate != null)
            m_OnControllableChangedDelegate(controllable);
    }

    public void OnAbortableChanged(Boolean abortable)
    {
        if (m_OnAbortableChangedDelegate != null)
            m_OnAbortableChangedDelegate(abortable);
    }

    public void OnStateAllowedChanged(enVacuumPurgeGasType state)
    {
        if (m_OnStateAllowedChangedDelegate != null)
            m_OnStateAllowedChangedDelegate(state);
    }

    public void OnStateDisallowedChanged(enVacuumPurgeGasType state)
    {
        if (m_OnStateDisallowedChangedDelegate != null)
            m_OnStateDisallowedChangedDelegate(state);
    }

    /// <summary>
    /// Forwards the int error as received, without interpreting it.
    /// </summary>
    public void OnError(int error)
    {
        if (m_OnErrorDelegate != null)
            m_OnErrorDelegate(error);
    }

    /// <summary>
    /// Like the other callbacks, it forwards only if its own delegate is set; the other eight
    /// fields have no effect on it.
    /// </summary>
    public void _OnSynchronizedChanged(int value)
    {
        if (m__OnSynchronizedChangedDelegate != null)
            m__OnSynchronizedChangedDelegate(value);
    }

    /// <summary>
    /// Every delegate starts null, so a new helper ignores all callbacks until a field is assigned.
    /// </summary>
    internal IVacuumPurgeGasTypeEvents_SinkHelper()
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
