/*
 * Queries the allowed stage position ranges, either for the current position or for a given one,
 * and whether a position is allowed. The interface has no DispIds, so calls bind by method order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("843AED88-2091-40D5-8869-D46A82D0553B"), ComImport, InterfaceType((short) 1), TypeLibType((short) 0x100)]
    public interface IStagePositionRestriction
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AllowedPositionRange GetLimitsForCurrentPosition();
        /// <summary>
        /// Returns the range as the method result. IsPositionAllowed takes the same kind of
        /// position and answers with a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        AllowedPositionRange GetLimitsForPosition([In] StagePosition __MIDL__IStagePositionRestriction0000);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsPositionAllowed([In] StagePosition __MIDL__IStagePositionRestriction0001);
    }
}
