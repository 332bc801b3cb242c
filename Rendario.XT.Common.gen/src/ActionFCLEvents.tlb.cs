/*
 * Declares a dispatch-only COM interface whose eleven callbacks report changes on an action, each
 * delivered as the same pair of integers, and beside it delegate types that give several of these
 * events typed parameters instead. Because the interface is IDispatch-based, a caller reaches each
 * method by the number in its DispId, so those numbers must match the COM side while declaration
 * order does not matter. The delegates are for managed code that handles typed values rather than
 * the raw integer pair.
 */
namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// Rendario.XT.Common.dll
  ///  Coupling of actions
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("324A54C7-3063-47CA-9EA5-6BCFBEE95C86")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IActionFCLEvents {
    /// <summary>
    /// Every callback here takes the same two ints, so events are told apart only by DISPID, not by
    /// signature; swapping two DispId values would route one event to the other handler with no
    /// compile error.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void OnStateChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnStartableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void OnCancellableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void OnAbortableChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void OnTimeoutChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void OnProgressChanged(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void OnFinished(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    void OnError(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void OnCancelled(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void OnAborted(int nEventID, int nData);
    
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    void OnSynchronizedChanged(int nEventID, int nData);
  }
  
  /// <summary>
  /// ComVisible(false) keeps these delegates out of anything exported to COM; their parameters are
  /// typed (an enum, bool, double or int), unlike the plain event number and datum of the interface
  /// above.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] enActionState enValue);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnStartableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool bValue);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnTimeoutChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double dNewTimeOut);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnProgressChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int lPercentage);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnFinishedEventHandler();
  
  /// <summary>
  /// UnmanagedType.Error marshals this int as an HRESULT value.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnCancelledEventHandler();
  
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IActionEvents_OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool bValue);
}
