/*
 * Receives callbacks for one event interface and forwards each one to the delegate field that
 * matches it. Every callback checks only its own field and does nothing when that field is null,
 * so one instance can carry any subset of handlers. The fields and m_dwCookie are public so that
 * code creating the instance can fill them after construction. The internal constructor limits
 * creation to this assembly and starts every field empty.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  /// <summary>
  /// FHidden marks the type as hidden in the type library. ClassInterfaceType.None means COM gets
  /// no class interface, so COM clients reach the object only through the event interface it
  /// implements.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class IControlItemPlasmaCleaningModeEvents_SinkHelper :
    IControlItemPlasmaCleaningModeEvents
  {
    /// <summary>
    /// At most one handler per event kind is stored here, and a null field turns that callback into
    /// a no-op.
    /// </summary>
    public IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler
      m_OnValueChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler
      m_OnTargetValueChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler
      m_OnFinishedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler
      m_OnControllableChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler
      m_OnAbortableChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler
      m_OnStateAllowedChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler
      m_OnStateDisallowedChangedDelegate;

    public IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler
      m_OnErrorDelegate;

    public IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler
      m__OnSynchronizedChangedDelegate;

    /// <summary>
    /// Holds the registration cookie that the code creating this sink assigns after registering it;
    /// it stays zero until then.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The value reaches the delegate unchanged. An exception thrown by the delegate goes back to
    /// whoever raised the callback.
    /// </summary>
    public void OnValueChanged(enPlasmaCleaningMode value)
    {
      if (this.m_OnValueChangedDelegate == null)
        return;
      this.m_OnValueChangedDelegate((enPlasmaCleaningMode) value);
    }

    public void OnTargetValueChanged(enPlasmaCleaningMode value)
    {
      if (this.m_OnTargetValueChangedDelegate == null)
        return;
      this.m_OnTargetValueChangedDelegate((enPlasmaCleaningMode) value);
    }

    /// <summary>
    /// The same null check applies even though there is no argument, so a missing handler simply
    /// drops the notification.
    /// </summary>
    public void OnFinished()
    {
      if (this.m_OnFinishedDelegate == null)
        return;
      this.m_OnFinishedDelegate();
    }

    public void OnControllableChanged(bool value)
    {
      if (this.m_OnControllableChangedDelegate == null)
        return;
      this.m_OnControllableChangedDelegate((bool) value);
    }

    public void OnAbortableChanged(bool value)
    {
      if (this.m_OnAbortableChangedDelegate == null)
        return;
      this.m_OnAbortableChangedDelegate((bool) value);
    }

    public void OnStateAllowedChanged(enPlasmaCleaningMode value)
    {
      if (this.m_OnStateAllowedChangedDelegate == null)
        return;
      this.m_OnStateAllowedChangedDelegate((enPlasmaCleaningMode) value);
    }

    public void OnStateDisallowedChanged(enPlasmaCleaningMode value)
    {
      if (this.m_OnStateDisallowedChangedDelegate == null)
        return;
      this.m_OnStateDisallowedChangedDelegate((enPlasmaCleaningMode) value);
    }

    /// <summary>
    /// The error code is passed on as the raw int, with no mapping or checking.
    /// </summary>
    public void OnError(int errorCode)
    {
      if (this.m_OnErrorDelegate == null)
        return;
      this.m_OnErrorDelegate((int) errorCode);
    }

    /// <summary>
    /// The leading underscore in this name and its field is kept exactly as it is, because it is
    /// part of the implemented interface member's name.
    /// </summary>
    public void _OnSynchronizedChanged(int value)
    {
      if (this.m__OnSynchronizedChangedDelegate == null)
        return;
      this.m__OnSynchronizedChangedDelegate((int) value);
    }

    /// <summary>
    /// Sets the same values the runtime would give by default. The cookie stays zero until it is
    /// assigned.
    /// </summary>
    internal IControlItemPlasmaCleaningModeEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnValueChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler) null;
      this.m_OnTargetValueChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler) null;
      this.m_OnFinishedDelegate = (IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler) null;
      this.m_OnControllableChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler) null;
      this.m_OnAbortableChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler) null;
      this.m_OnStateAllowedChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler) null;
      this.m_OnStateDisallowedChangedDelegate = (IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler) null;
      this.m_OnErrorDelegate = (IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler) null;
      this.m__OnSynchronizedChangedDelegate = (IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler) null;
    }
  }
}
