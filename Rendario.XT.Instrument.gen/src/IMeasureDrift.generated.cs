/*
 * Declares two IUnknown-only COM interfaces for drift measurement: IMeasureDrift takes an image
 * and a parameter object, and IMeasureDriftParameters is the read-only parameter object it
 * consumes. Both are bound through the vtable, so calls resolve by slot position rather than by
 * name or DispId.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.Guid("AA32E335-786D-4B23-9006-809C57E1A091")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMeasureDrift {
        
        /// <summary>
        /// Both arguments are marshalled as interface pointers. PreserveSig is not set, so a
        /// failing HRESULT from this call is raised as a managed exception.
        /// </summary>
        void MeasureDrift([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Rendario.Imaging.gen.IRawImage2 Image, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMeasureDriftParameters parameters);
    }
    
    [System.Runtime.InteropServices.Guid("AE9D985A-54BA-41C7-B4CB-BD73B2CEF850")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMeasureDriftParameters {
        
        /// <summary>
        /// The DispIds rise by one in declaration order. The interface is IUnknown-only, though, so
        /// the order of these five getters is what binds each one to its vtable slot, and
        /// reordering them would read the wrong value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610678272)]
        double TimeOffset {
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1610678273)]
        double x {
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1610678274)]
        double y {
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1610678275)]
        int repeatCycle {
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1610678276)]
        int subpatternIndex {
            get;
        }
    }
}
