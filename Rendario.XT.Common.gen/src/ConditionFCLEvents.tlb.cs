/*
 * Gives the same two callbacks as IConditionEvents, under the same DISPIDs 1 and 2, but each
 * passes an event number and an integer datum instead of a boolean, so one handler shape fits both
 * events.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// Rendario.XT.Common.dll
  ///  Condition coupling of actions
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("DD0F3463-AF0E-4849-B87A-F01B87DCE74C")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IConditionFCLEvents {
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void OnStateChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void _OnSynchronizedChanged(int nEventID, int nData);
  }
}
