/*
 * Two choices for where the stage goes after a flip.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum TargetPositionAfterFlip
    {
        /// <summary>
        /// Numbering starts at 1, so CloseSafePosition is 2.
        /// </summary>
        ReturnToLastPositionUnderPrimaryBeam = 1, CloseSafePosition
    }
}
