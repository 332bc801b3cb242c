namespace IomOpticsRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One camera length of the projection system, the diffraction counterpart of IMagnification:
    /// nominal and displayed value, calibration and the rotation of the diffraction pattern.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraLength
    {
        double NominalCameraLength { get; }

        double DisplayValue { get; }

        bool IsCalibrated { get; set; }

        double CalibratedCameraLength { get; set; }

        double DiffractionPatternRotation { get; }
    }

    /// <summary>
    /// The camera whose field of view the optics computes. No caller reads a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface OpticsCameraProperties
    {
    }

    /// <summary>
    /// Settings handed to the optics wobbler. No caller reads a member of them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IOpticsWobblerProperties
    {
    }

    /// <summary>
    /// The first blanker shutter interface; IBlankerShutter2 adds the software-only shutter
    /// control, and no caller uses a member of this one.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IBlankerShutter
    {
    }

    /// <summary>
    /// The dose reading of the CMOS protector. No caller reads a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface DoseInfo
    {
    }

    /// <summary>
    /// Alignments of the TEM focus. No caller reads a member of them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ITemFocusAlignments
    {
    }

    /// <summary>
    /// Alignments of the STEM focus. No caller reads a member of them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemFocusAlignments
    {
    }

    /// <summary>
    /// Alignments of the C2 lens. No caller reads a member of them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IC2LensAlignments
    {
    }
}
