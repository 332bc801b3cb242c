namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PeriodicTableFactoryClass._PeriodicTableFactory._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PeriodicTableFactory. The class object is referenced through COM with CLSID {fe57eeff-7fb3-4f17-ae2c-a7ed1b6d2974}.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.Guid("FE57EEFF-7FB3-4F17-AE2C-A7ED1B6D2974")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PeriodicTableFactoryClass :
        IPeriodicTableFactory,
        PeriodicTableFactory
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        // Interface: IPeriodicTableFactory
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPeriodicTable Create([System.Runtime.InteropServices.In()] byte LastElement, [System.Runtime.InteropServices.In()] uint LowEnergy, [System.Runtime.InteropServices.In()] uint HighEnergy, [System.Runtime.InteropServices.In()] uint BeamVoltage, [System.Runtime.InteropServices.In()] double OverVoltage);
    }
}
