namespace IomFluscreenRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Where the fluorescent screen (or the small screen) is. Unknown, Moving and Invalid give no
    /// position.
    /// </summary>
    public enum enFluScreenInsertionState
    {
        enFluScreenUnknown = 0,
        enFluScreenUp = 1,
        enFluScreenDown = 2,
        enFluScreenMoving = 3,
        enFluScreenInvalid = 4
    }

    /// <summary>
    /// A screen current reading: the raw value, and the calibrated value in pA when a calibration
    /// exists.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IScreenCurrent
    {
        bool IsCalibrated { get; }

        double RawScreenCurrent { get; }

        double CalibratedScreenCurrent { get; }
    }

    /// <summary>
    /// The fluorescent screen: its insertion and that of the small screen, inserting and
    /// retracting it, and its current.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFluScreen2
    {
        enFluScreenInsertionState GetInsertionState();

        enFluScreenInsertionState GetSmallScreenInsertionState();

        void Insert();

        void Retract();

        [return: MarshalAs(UnmanagedType.Interface)]
        IScreenCurrent MeasureScreenCurrent();

        IScreenCurrent LastMeasuredScreenCurrent { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
