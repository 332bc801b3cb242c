/*
 * Binds a COM calibration object whose extern calls the runtime forwards; DispId records each
 * member's dispatch number. The three record calls share one triple of inputs, HV, aperture index
 * and spot angle, and only AddRecord supplies X and Y offsets.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A503D246-2CAB-4751-9B1E-F24C9938E067")]
    [ComImport()]
    public class CutEdgeCalibrationClass : ICutEdgeCalibration, CutEdgeCalibration {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddRecord([In] double HV, [In] int nApertureIndex, [In] double spotAngle, [In] double offsetX, [In] double offsetY);
        
        /// <summary>
        /// Offsets come back through out parameters, so callers read them after the call returns;
        /// the bool is the native method's own result.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetRecord([In] double HV, [In] int nApertureIndex, [In] double spotAngle, out double offsetX, out double offsetY);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteRecord([In] double HV, [In] int nApertureIndex, [In] double spotAngle);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EraseTable();
    }
}
