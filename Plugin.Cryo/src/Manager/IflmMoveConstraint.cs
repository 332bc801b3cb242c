/*
 * Move constraint that allows a move only when both start and end stay within 55 degrees of tilt
 * either way and at most 20 mm in X. Otherwise it reports failure and returns the start position.
 */
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Rendario.Applications.Perseus.Plugin.TEM.Util;

namespace Plugin.Cryo.Manager
{
  public class IflmMoveConstraint : ISemPositionConstraint
  {
    public IflmMoveConstraint(ISemManager semManager)
    { }

    public bool TryCorrectMovement(Position mechanicalStartPos, Position mechanicalEndPos, out Position mechanicalCorrectedPos)
    {
      if (IsPosOK(mechanicalStartPos) && IsPosOK(mechanicalEndPos))
      {
        mechanicalCorrectedPos = mechanicalEndPos;
        return true;
      }
      else
      {
        mechanicalCorrectedPos = mechanicalStartPos;
        return false;
      }
    }

    private bool IsPosOK(Position pos)
    {
      // Axes without a value are not checked; for example, an X of 25 mm fails and an X of 20 mm
      // passes.
      if (pos.AT.HasValue)
      {
        double T = pos.AT.Value.Unwind180ToNeg180().Degrees;
        if (T < -55 || T > 55)
        { return false; }
      }

      if (pos.X.HasValue)
      {
        if (pos.X.Value.Millimeters > 20)
        { return false; }
      }

      return true;
    }
  }
}
