using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// IUnknown-based interface whose vtable layout follows declaration order, so members must not
    /// be reordered. CalculateCalibrationParameters takes the measured stage positions together
    /// with the current parameters and returns a new parameter set. CalculateStagePosition turns a
    /// physical stage point plus the current beta tilt into a user position. All objects cross the
    /// boundary as interface pointers.
    /// </summary>
    [Guid("B5CEA7CC-9092-481E-9030-9D763359E0FD")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface ICompucentricity
    {
        /// <summary>
        /// Calculates compucentricity calibration parameters for given stage points.
        /// </summary>
        /// &lt;param name="pStagePositions">&lt;see cref="ICompucentricityStagePositionCollection"/>
        /// Specifies a valid Compucentricity stage position collection.
        /// &lt;/param>
        /// &lt;param name="pCurrentCalibrationParameters">&lt;see cref="CompucentricityCalibrationParameters"/>
        /// Specifies the current caibration parameters.
        /// &lt;/param>
        /// &lt;returns> &lt;see cref="CompucentricityCalibrationParameters"/>The
        /// new caibration parameters.&lt;/returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CompucentricityCalibrationParameters CalculateCalibrationParameters(
            [In, MarshalAs(UnmanagedType.Interface)] ICompucentricityStagePositionCollection pStagePositions,
            [In, MarshalAs(UnmanagedType.Interface)] CompucentricityCalibrationParameters pCurrentCalibrationParameters);

        /// <summary>
        /// Calculates compucentricity user units for given stage points.
        /// </summary>
        /// &lt;param name="pCurrentStagePosition">&lt;see cref="StagePosition"/>
        /// Specifies a valid current physical stage point. This will be used to calculate
        /// user units.
        /// &lt;/param>
        /// &lt;param name="betaTilt">
        /// Specifies the current tilt which is used in the calculation.
        /// &lt;/param>
        /// &lt;returns>&lt;see cref="StagePosition"/>
        /// New user position.
        /// &lt;/returns>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StagePosition CalculateStagePosition(
            [In, MarshalAs(UnmanagedType.Interface)] StagePosition pCurrentStagePosition,
            [In] Double betaTilt);

    }
}
