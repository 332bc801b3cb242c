using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Sequential layout with 8-byte packing must match the native struct; reordering or retyping a
    /// field shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct StageDescriptionType
    {
        /// <summary>
        /// Not typed as StageType, so a value outside that enum can arrive here unchecked.
        /// </summary>
        public int StageTypeID;

        // Summary:
        //     Each bit controls rather or not a specific axis can be changed.
        //     You can mask for each axis whether it can be changed or not with the use
        //     of AxisEnablityMask enumeration as shown in the code sample
        //     CheckAxisIsControllable.
        public int ControllableAxes;

        // Summary:
        //     Each bit controls rather or not the value of axis can be retrieved.
        //     You can mask for each axis whether it can be retrieved or not with the use
        //     of AxisEnablityMask enumeration as shown in the code sample
        //     CheckAxisIsControllable.
        public int ReadableAxes;

        // Summary:
        //     Upper limits of the stage axes
        public Position UpperLimits;

        // Summary:
        //     Lower limits of the stage axes
        public Position LowerLimits;

        // Summary:
        //     Track speed of the stage axes in meter or radiant per seconds.
        public Position TrackSpeed;

        // Summary:
        //     True, if the stage has a mechanism to prevent the stage from having a non-endless
        //     rotation. If False, non-endless rotation is not possible and there is no
        //     software mechanism to prevent it.
        public short HasNonEndlessRotation;

        // Summary:
        //     True, if the stage supports the Klein-Stacking. False, if the stage does not
        //     support the Klein-Stacking.
        public short HasKleinStacking;

        // Summary:
        //     True, if the stage supports high resolution. False, if the stage does not
        //     support high resolution.
        public short HasHighResDevice;

        // Summary:
        //     True, if the stage has axis clamps. False, if the stage does not have axis
        //     clamps.
        public short HasAxisClamps;

        // Summary:
        //     True, if the stage has a mini tilt mode. False, if the stage does not has
        //     a mini tilt mode..
        public short HasMiniTilt;
    }
}
