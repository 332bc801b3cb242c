/*
 * Declares a dispatch-only COM interface with two callbacks that each pass one boolean, and
 * matching delegates, kept out of COM, for managed handlers with the same signature.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("66D09C16-7237-4CDB-80DA-25DD8A2C902C")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IConditionEvents {
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void OnStateChanged([System.Runtime.InteropServices.InAttribute()] bool State);
    
    /// <summary>
    /// The DISPID 2 is what binds this member, so renaming it, underscore included, does not change
    /// how COM reaches it, but changing the number does.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] bool State);
  }
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IConditionEvents_OnStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool State);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IConditionEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool State);
}
