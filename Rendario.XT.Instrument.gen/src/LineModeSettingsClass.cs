/*
 * Wraps COM line mode settings whose resolution is read and written as three ints: Width, Height
 * and Depth.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ILineModeSettingsEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("BDA3CF8A-B227-48A0-8C61-08C1B2C53436")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class LineModeSettingsClass : ILineModeSettings, LineModeSettings, ILineModeSettingsEvents_Event {
        
        /// <summary>
        /// The three values come back through out parameters that the native call fills. The method
        /// itself returns nothing. If the HRESULT signals failure, an exception is thrown and the
        /// caller never sees the values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void GetResolution(out int Width, out int Height, out int Depth);
        
        /// <summary>
        /// Takes the three ints in the same Width, Height, Depth order that GetResolution fills.
        /// Swapping any two of them still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void SetResolution([System.Runtime.InteropServices.In()] int Width, [System.Runtime.InteropServices.In()] int Height, [System.Runtime.InteropServices.In()] int Depth);
    }
}
