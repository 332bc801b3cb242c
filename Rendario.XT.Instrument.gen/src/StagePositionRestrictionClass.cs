using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class StagePositionRestrictionClass wraps the coclass StagePositionRestriction.
    //     StagePositionRestriction object may be created by calling new as well as by
    //     calling the CreateInstance method of the System.Type object which represents
    //     this coclass.
    [Guid("C88BC54A-BC4C-40A2-9806-B69E505606D7")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IStagePositionRestrictionEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class StagePositionRestrictionClass : IStagePositionRestriction, StagePositionRestriction, IStagePositionRestrictionEvents_Event
    {
        // Summary:
        //     Gets the limits for the current stage position
        //
        // Returns:
        //     Range of allowed positions of the current stage position of all axis of the
        //     main stage of the instrument
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AllowedPositionRange GetLimitsForCurrentPosition();

        // Summary:
        //     Returns a range of allowed positions of the stage for a specific position
        //
        // Parameters:
        //   position:
        //     The specific position for which the range is calculated
        //
        // Returns:
        //     The range of allowed positions upon a specific position
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern AllowedPositionRange GetLimitsForPosition([In] StagePosition position);

        // Summary:
        //     Checks whether a specific position is allowed
        //
        // Parameters:
        //   position:
        //     The position for which the check is performed
        //
        // Returns:
        //     True if the position is allowed, false if not allowed
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsPositionAllowed([In] StagePosition position);
    }
}
