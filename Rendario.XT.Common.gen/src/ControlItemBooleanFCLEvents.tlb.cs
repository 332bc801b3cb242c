/*
 * Carries the same seven events as IControlItemBooleanEvents under identical DISPIDs, 7 for
 * OnFinished through 1 for _OnSynchronizedChanged, but every callback gets an event number and an
 * int datum, even OnFinished, which takes no arguments in the typed interface.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("D977C4E3-9ABE-4406-9DA8-A2D8282FC74F")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IControlItemBooleanFCLEvents {
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void OnFinished(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnControllableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void OnAbortableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void OnValueChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void OnTargetValueChanged(int nEventID, int nData);
    
    /// <summary>
    /// Here the error arrives as a plain int with no HRESULT marshaling, unlike OnError in the
    /// typed interface.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void OnError(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void _OnSynchronizedChanged(int nEventID, int nData);
  }
}
