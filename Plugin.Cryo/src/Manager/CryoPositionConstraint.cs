using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.Perseus.Plugin.TEM.Util;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// Will prohibit us from being in a condition where:
	/// If stage tilt is greater than some safe setting then Z must be lowered to some safe setting
	/// </summary>
	public class CryoPositionConstraint : ISemPositionConstraint
  {
		private readonly ISemManager semManager;
		private readonly Angle safeTilt;
		private readonly Length safeSampleZ;

    public CryoPositionConstraint(ISemManager xtManager, Angle safeTilt, Length safeSampleZ)
    {
      semManager = xtManager;
      this.safeTilt = safeTilt;
      this.safeSampleZ = safeSampleZ;
			Maps.LoggingService.Log.Trace(this, string.Format("CryoPositionConstraint created;   safeTilt: {0}deg   safeSampleZ: {1}mm", safeTilt.Degrees, safeSampleZ.Millimeters));
    }

    /// <summary>
    /// Tries to correct the movement if possible and returns true if it was able to do so.
    /// </summary>
    public bool TryCorrectMovement(
      Position mechanicalStartPos, 
      Position mechanicalEndPos, 
      out Position mechanicalCorrectedPos)
    {
      // shorthand names
      Position sampleEndPos = semManager.Stage.MechanicalToStage(mechanicalEndPos);
			// Missing tilt or Z is logged as NaN rather than throwing, so the trace works for
			// partial positions.
			Maps.LoggingService.Log.Trace(this, string.Format("CryoPositionConstraint.LimitMovement:   sampleEndPos.T: {0}deg   sampleEndPos.Z: {1}mm", sampleEndPos.AT.HasValue ? sampleEndPos.AT.Value.Degrees : double.NaN, sampleEndPos.Z.HasValue ? sampleEndPos.Z.Value.Millimeters : double.NaN));
      // With no Z in the target, the move passes through unchanged.
      if (sampleEndPos.Z.HasValue)
      {
        // Tilt is clamped only when both limits are exceeded and tilt is known; exceeding one
        // alone is allowed.
        if ((sampleEndPos.Z.Value > safeSampleZ) && sampleEndPos.AT.HasValue && (sampleEndPos.AT.Value > safeTilt))
        {
          // X, Y, Z and R are kept from the requested mechanical position, while the tilt written
          // is safeTilt itself, taken from the sample-space comparison.
          mechanicalCorrectedPos = new Position(mechanicalEndPos.X, mechanicalEndPos.Y, mechanicalEndPos.Z, mechanicalEndPos.R, safeTilt);
        }
        else
        {
          mechanicalCorrectedPos = mechanicalEndPos;
        }
      }
      else
      {
        mechanicalCorrectedPos = mechanicalEndPos;
      }
      // Always reports success, so this constraint never rejects a move, it only adjusts tilt.
      return true;
    }
  }
}
