/*
 * Declares an IUnknown-bound COM interface describing one post-load action: its name, whether a
 * user may select it, its setup state and a read-write value.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("CE0662AE-58C6-407B-8699-5258B76F04A4")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(256)))]
    public interface IPostloadAction {
        
        [DispId(0x60010000)]
        string Name {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(0x60010001)]
        int UserSelectable {
            get;
        }
        
        /// <summary>
        /// Setting goes through this write-only property, while reading goes through
        /// ActionSetupState at its own DispId.
        /// </summary>
        [DispId(0x60010002)]
        PostLoadActionSetup ActionSetupStateSet {
            [param: In()]
            set;
        }
        
        [DispId(0x60010003)]
        PostLoadActionSetup ActionSetupState {
            get;
        }
        
        [DispId(0x60010004)]
        int Value {
            get;
            [param: In()]
            set;
        }
    }
}
