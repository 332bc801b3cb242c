/*
 * Adapts an external vibration manager of type TExtVibrationManager to the platform's
 * IVibrationManager interface. Subclasses implement the protected abstract operations against
 * ExtVibrationManager, and the explicit IVibrationManager members pass each call to COMUtils.Try
 * together with typeof(OmpException). Subclasses report changes through the Raise methods, which
 * hand the event invocation to PlatformAccess.EventDispatcher.Post rather than invoking it
 * directly. External subscribers reach the private events through the explicit interface event
 * accessors, so both paths share the same handler lists.
 */
using System;

using Rendario;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;

using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
  internal abstract class VibrationManagerBase<TExtVibrationManager> : CacheableModel, IVibrationManager where TExtVibrationManager : class
  {
    /// <summary>
    /// These operations do the real work against ExtVibrationManager. The explicit interface
    /// members below call them, and subclasses must supply every one. For the WaitFor methods, a
    /// null timeout means the caller used the overload that takes no timeout.
    /// </summary>
    protected abstract void StartPrepareToAvoidVibration();
    protected abstract void WaitForPrepareToAvoidVibration(TimeSpan? timeout);
    protected abstract void StartAvoidVibration();
    protected abstract void WaitForAvoidVibration(TimeSpan? timeout);
    protected abstract void AllowVibration();
    protected abstract bool IsVibrationAvoided();
    protected abstract VibrationState GetState();
    protected abstract void SetAutomaticAvoidVibrationEnabled(bool isEnabled);
    protected abstract bool IsAutomaticAvoidVibrationEnabled();

    /// <summary>
    /// Both dependencies go through ThrowWhenNull before they are stored. The log originator is
    /// built from GetType(), so log entries name the concrete subclass and not this base.
    /// </summary>
    protected VibrationManagerBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TExtVibrationManager extVibrationManager) : base(disposeStack)
    {
      PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
      ExtVibrationManager = extVibrationManager.ThrowWhenNull(nameof(extVibrationManager));

      Log = new LogMessage(Constants.LogOriginator, GetType());
    }

    protected ILogMessage Log { get; }
    protected IPlatformAccess PlatformAccess { get; }
    protected TExtVibrationManager ExtVibrationManager { get; }

    /// <summary>
    /// These field-like events have no modifier, so they are private. The explicit interface events
    /// below add and remove handlers on these same fields, and the Raise methods read them.
    /// </summary>
    event EventHandler<EventArgs<VibrationState>> StateChanged;
    event EventHandler<EventArgs<bool>> VibrationAvoidedChanged;
    event EventHandler<EventArgs<bool>> AutomaticAvoidVibrationEnabledChanged;

    /// <summary>
    /// The lambda reads StateChanged only when the dispatcher runs it. Handlers are therefore those
    /// subscribed at delivery time, and nothing is raised if the list is then empty.
    /// </summary>
    protected void RaiseStateChanged(VibrationState data)
    {
      PlatformAccess.EventDispatcher.Post(() => StateChanged?.Invoke(this, new EventArgs<VibrationState>(data)));
    }

    protected void RaiseVibrationAvoidedChanged(bool data)
    {
      PlatformAccess.EventDispatcher.Post(() => VibrationAvoidedChanged?.Invoke(this, new EventArgs<bool>(data)));
    }

    protected void RaiseAutomaticAvoidVibrationEnabledChanged(bool data)
    {
      PlatformAccess.EventDispatcher.Post(() => AutomaticAvoidVibrationEnabledChanged?.Invoke(this, new EventArgs<bool>(data)));
    }

    event EventHandler<EventArgs<VibrationState>> IVibrationManager.StateChanged
    {
      add
      {
        StateChanged += value;
      }
      remove
      {
        StateChanged -= value;
      }
    }

    event EventHandler<EventArgs<bool>> IVibrationManager.VibrationAvoidedChanged
    {
      add
      {
        VibrationAvoidedChanged += value;
      }
      remove
      {
        VibrationAvoidedChanged -= value;
      }
    }

    event EventHandler<EventArgs<bool>> IVibrationManager.AutomaticAvoidVibrationEnabledChanged
    {
      add
      {
        AutomaticAvoidVibrationEnabledChanged += value;
      }
      remove
      {
        AutomaticAvoidVibrationEnabledChanged -= value;
      }
    }

    /// <summary>
    /// Always reports available. No check of ExtVibrationManager is made.
    /// </summary>
    bool IVibrationManager.IsAvailable => true;

    void IVibrationManager.StartPrepareToAvoidVibration()
    {
      COMUtils.Try(StartPrepareToAvoidVibration, typeof(OmpException));
    }

    /// <summary>
    /// The overload with no timeout forwards null, while the overload below forwards the given
    /// TimeSpan. This lets one abstract method serve both.
    /// </summary>
    void IVibrationManager.WaitForPrepareToAvoidVibration()
    {
      COMUtils.Try(() => WaitForPrepareToAvoidVibration(null), typeof(OmpException));
    }

    void IVibrationManager.WaitForPrepareToAvoidVibration(TimeSpan timeout)
    {
      COMUtils.Try(() => WaitForPrepareToAvoidVibration(timeout), typeof(OmpException));
    }

    void IVibrationManager.StartAvoidVibration()
    {
      COMUtils.Try(StartAvoidVibration, typeof(OmpException));
    }

    void IVibrationManager.WaitForAvoidVibration()
    {
      COMUtils.Try(() => WaitForAvoidVibration(null), typeof(OmpException));
    }

    void IVibrationManager.WaitForAvoidVibration(TimeSpan timeout)
    {
      COMUtils.Try(() => WaitForAvoidVibration(timeout), typeof(OmpException));
    }

    void IVibrationManager.AllowVibration()
    {
      COMUtils.Try(AllowVibration, typeof(OmpException));
    }

    /// <summary>
    /// Query results are also routed through COMUtils.Try, using its generic form so the value is
    /// returned.
    /// </summary>
    bool IVibrationManager.IsVibrationAvoided()
    {
      return COMUtils.Try<bool>(IsVibrationAvoided, typeof(OmpException));
    }

    VibrationState IVibrationManager.GetState()
    {
      return COMUtils.Try<VibrationState>(GetState, typeof(OmpException));
    }

    bool IVibrationManager.IsAutomaticAvoidVibrationEnabled()
    {
      return COMUtils.Try<bool>(IsAutomaticAvoidVibrationEnabled, typeof(OmpException));
    }

    void IVibrationManager.SetAutomaticAvoidVibrationEnabled(bool isEnabled)
    {
      COMUtils.Try(() => SetAutomaticAvoidVibrationEnabled(isEnabled), typeof(OmpException));
    }
  }
}
