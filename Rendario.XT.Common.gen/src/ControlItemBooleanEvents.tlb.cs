/*
 * Declares the dispatch-only callback interface for a boolean control item; its parameter types
 * match the IControlItemBooleanEvents_ delegates in ControlItem.tlb.cs. Calls bind by DISPID,
 * which is why OnFinished can be declared first with 7 and _OnSynchronizedChanged last with 1.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("9102F34B-41F3-46A3-AB95-881AB83E82FF")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IControlItemBooleanEvents {
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void OnFinished();
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Controllable);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Abortable);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void OnValueChanged([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] bool Value);
    
    /// <summary>
    /// The int is marshaled as an HRESULT through UnmanagedType.Error, the same as in the OnError
    /// delegate for this item.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    
    /// <summary>
    /// DISPID 1 belongs to this member despite its place at the end; renumbering to follow
    /// declaration order would mismatch the COM side.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] bool Synchronized);
  }
}
