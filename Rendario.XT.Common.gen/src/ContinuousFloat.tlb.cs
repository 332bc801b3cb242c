/*
 * Declares an IUnknown-based COM interface with calls to start and stop changing and to set one
 * double value. Without DispIds, calls go through vtable slots in declaration order, so the three
 * methods must not be reordered.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("F9077AC6-2A20-48A4-9BDB-013CB977E6CC")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
  public interface IContinuousFloat {
    
    void StartChanging();
    
    void StopChanging();
    
    void SetValue([System.Runtime.InteropServices.In()] double Value);
  }
}
