using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class StageRestrictionLimitsClass wraps the coclass StageRestrictionLimits.
    //     StageRestrictionLimits object may be created by calling new as well as by calling
    //     the CreateInstance method of the System.Type object which represents this coclass.
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IStageRestrictionLimitsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B549B532-A421-4D7F-A48A-33217C048149")]
    [ComImport]
    public partial class StageRestrictionLimitsClass : IStageRestrictionLimits, StageRestrictionLimits,
        IStageRestrictionLimitsEvents_Event
    {
        // Summary:
        //     Gets the current limits of a stage restriction
        //
        // Parameters:
        //   restrictionName:
        //     Name of the stage restriction as a string to use those limits, null means no
        //     limits see overview description of namespace for more details
        //
        // Returns:
        //     The received limits for the current position
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PositionLimits GetCurrentLimits([In][MarshalAs(UnmanagedType.BStr)] string restrictionName);

        // Summary:
        //     Returns the stage restriction limits for a given stage position
        //
        // Parameters:
        //   restrictionName:
        //     Name of the stage restriction as a string to use those limits, null means no
        //     limits see overview description of namespace for more details
        //
        //   forPosition:
        //     The position for which the stage restriction limits are demanded
        //
        // Returns:
        //     The limits for the demanded position
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PositionLimits GetLimitsForPosition([In][MarshalAs(UnmanagedType.BStr)] string restrictionName, [In] Position forPosition);
    }
}
