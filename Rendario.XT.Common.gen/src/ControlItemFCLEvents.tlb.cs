/*
 * Declares an integer-pair version of IControlItemFloatEvents from ControlItemFloat.tlb.cs; all
 * eleven DISPIDs, 1 to 11, are the same as there. Each callback gets an event number and one int
 * datum, where the typed events pass doubles, bools, an HRESULT or nothing.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  [System.Runtime.InteropServices.GuidAttribute("5B25D1F8-B067-4484-9EB3-F45039A79442")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IControlItemFloatFCLEvents {
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void OnFinished(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnControllableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void OnAbortableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void OnValueChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void OnTargetValueChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void OnMeasuredValueChanged(int nEventID, int nData);
    
    /// <summary>
    /// The typed OnLogicalLimitsChanged passes a minimum and a maximum double, but this callback
    /// still receives only two ints.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void OnLogicalLimitsChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    void _OnHysteresisChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void OnError(int nEventID, int nData);
    
    /// <summary>
    /// DISPID 1 is declared near the end and 11 last; binding is by number, so this order can stay.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void _OnSynchronizedChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    void _OnSensitivityChanged(int nEventID, int nData);
  }
}
