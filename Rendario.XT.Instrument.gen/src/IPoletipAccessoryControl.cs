/*
 * Declares a COM interface for moving pole-tip accessories between numbered holders and the
 * attached position. It also queries holder contents, supported accessories, and overall state and
 * status. It binds through the IUnknown vtable without DispIds, so member order alone fixes each
 * slot.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("821643DB-3619-4139-BCBD-8DCCAE07DCDD")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(256)))]
    public interface IPoletipAccessoryControl {
        
        void LoadAccessoryToHolder([In()] uint holderId, [In()] [MarshalAs(UnmanagedType.BStr)] string accessory);
        
        void UnloadAccessoryFromHolder([In()] uint holderId);
        
        void Recovery();
        
        void AttachManually([In()] [MarshalAs(UnmanagedType.BStr)] string accessory);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetHolderAccessory([In()] uint holderId);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetAttachedAccessory();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSupportedAccessories();
        
        uint GetNumberOfHolders();
        
        /// <summary>
        /// Returns a signed byte rather than bool, as IsAccessoryLoadableToHolder also does, so
        /// callers must interpret the value themselves.
        /// </summary>
        sbyte IsManualAttachAllowed();
        
        sbyte IsAccessoryLoadableToHolder([In()] uint Holder, [In()] [MarshalAs(UnmanagedType.BStr)] string accessory);
        
        enPLAState GetState();
        
        enStageStatus GetStatus();
    }
}
