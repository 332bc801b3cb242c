/*
 * Wraps a COM coclass identified by its Guid. Creating it creates the COM object, and its extern
 * methods forward straight to that object. ICompucentricityEvents is declared as the interface it
 * raises events through.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// COM Class for stage compensation.
    /// </summary>
    [Guid("4D950891-FA87-4F0C-BA5B-231322435A8D")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IomStageRCW.ICompucentricityEvents))]
    public partial class CompucentricityClass : ICompucentricity, Compucentricity, ICompucentricityEvents_Event
    {
        /// <summary>
        /// Both arguments and the result cross as COM interface pointers, and the caller gets back
        /// a parameters object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CompucentricityCalibrationParameters CalculateCalibrationParameters([In, MarshalAs(UnmanagedType.Interface)] ICompucentricityStagePositionCollection pStagePositions, [In, MarshalAs(UnmanagedType.Interface)] CompucentricityCalibrationParameters pCurrentCalibrationParameters);

        /// <summary>
        /// The current position goes in as an interface and the tilt as a plain double, and a
        /// position object comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StagePosition CalculateStagePosition([In, MarshalAs(UnmanagedType.Interface)] StagePosition pCurrentStagePosition, [In] double betaTilt);
    }
}
