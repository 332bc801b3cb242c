/*
 * Wraps a COM LMIS object with one native call, InstalledNew, which takes no arguments and returns
 * nothing.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AA5FC0AF-8980-4DFC-A301-96F69A2A497B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class LMISClass : ILMIS, LMIS {
        
        /// <summary>
        /// Late-bound callers use DispId 5. A failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void InstalledNew();
    }
}
