/*
 * Mirrors IContinuousFloat except that SetValue takes an X and a Y double. Being IUnknown-based
 * with no DispIds, its methods are called through vtable slots fixed by declaration order, so
 * adding or moving a member breaks calls into the COM object.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("3DCE9543-0FBF-41B6-A8A8-B5D9836B6AC2")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
  public interface IContinuousFloatPair {
    
    void StartChanging();
    
    void StopChanging();
    
    void SetValue([System.Runtime.InteropServices.In()] double ValueX, [System.Runtime.InteropServices.In()] double ValueY);
  }
}
