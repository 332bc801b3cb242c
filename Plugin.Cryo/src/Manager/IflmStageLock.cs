/*
 * Locks the stage whenever its current mechanical position leaves the range of -55 to 55 degrees
 * tilt and at most 20 mm in X, the same limits IflmMoveConstraint uses. The state is recomputed on
 * construction and on each position-change event, and IsLockedChanged fires only on transitions.
 */
using System;

using Maps.Plugins.Interfaces;

using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.Perseus.Plugin.TEM.Util;

namespace Plugin.Cryo.Manager
{
  public class IflmStageLock : ISemStageLock
  {
    private readonly ISemStage semStage;
    private bool isLocked;

    public IflmStageLock(ISemManager semManager)
    {
      // Without a stage no handler is attached and the lock stays false, so the stage is never
      // reported as locked.
      if (semManager != null && semManager.Stage != null)
      {
        semStage = semManager.Stage;
        semStage.CurrentMechanicalPositionChanged += SemStage_CurrentMechanicalPositionChanged;
        UpdateLockedState();
      }
      else
      {
        Maps.LoggingService.Log.Error(this, "IflmStageLock not able to connect to microscope.");
      }
    }

    private void SemStage_CurrentMechanicalPositionChanged(object sender, StagePositionChangedEventArgs e)
    {
      UpdateLockedState();
    }

    private void UpdateLockedState()
    {
      // Checks tilt first, then X; the first out-of-range axis locks the stage and ends the check,
      // and axes without a value pass.
      Position pos = semStage.CurrentMechanicalPosition;
      if (pos.AT.HasValue)
      {
        double T = pos.AT.Value.Unwind180ToNeg180().Degrees;
        if (T < -55 || T > 55)
        {
          this.IsLocked = true;
          return;
        }
      }

      if (pos.X.HasValue)
      {
        if (pos.X.Value.Millimeters > 20)
        {
          this.IsLocked = true;
          return;
        }
      }

      this.IsLocked = false;
    }

    public bool IsLocked
    {
      get
      {
        return this.isLocked;
      }
      private set
      {
        if (this.isLocked != value)
        {
          this.isLocked = value;
          if (this.IsLockedChanged != null)
          { this.IsLockedChanged(this, EventArgs.Empty); }
        }
      }
    }

    public string Message
    {
      get
      {
        return "Maps cannot move the stage while the iFLM is in use.";
      }
    }

    public event EventHandler IsLockedChanged;
  }
}
