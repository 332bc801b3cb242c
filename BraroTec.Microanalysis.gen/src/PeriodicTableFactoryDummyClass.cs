namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The coclass PeriodicTableFactoryDummyClass._PeriodicTableFactoryDummy._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PeriodicTableFactoryDummy. The class object is referenced through COM with CLSID {daad7070-6597-4867-8fc5-1079aae8360b}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("DAAD7070-6597-4867-8FC5-1079AAE8360B")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PeriodicTableFactoryDummyClass :
        IPeriodicTableFactory,
        PeriodicTableFactoryDummy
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
