namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// controlItemFloat
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("B18421C5-2581-4AE3-BE96-FA96D8522CA9")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Reflection.DefaultMemberAttribute("Value")]
  public interface IControlItemFloat {
    
    /// <summary>
    /// Rendario.XT.Common.dll
    /// 
    /// 
    /// Sets the tatgetValue of the controlItem. This is an asynchronous call. The application has to specifiy an eventsink to get the information
    /// when the task is finished.
    ///  Parameters:
    /// Value		[in]			new targetValue for this controlItem
    /// CallType		[in]			CallType asynchronous or synchronous
    /// Remarks: SetTargetValue sends the position to the contoller but as long as the controlItem is not idle, the call is queued.
    /// After the controlItem has finished its current task, the setTargetValue will return and the Method is executed 
    ///
    ///  DISPID: 3
    /// 
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void SetTargetValue([System.Runtime.InteropServices.In()] double Value, [System.Runtime.InteropServices.InAttribute()] enCallType enCallType = Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous);
    
    /// <summary>
    /// Rendario.XT.Common.dll
    /// 
    /// 
    /// Gets user defined limits of this controlItem
    ///  Parameters:
    /// Minimum		[out]		lower logical limit
    /// Maximum		[out]		upper logical limit
    /// 
    ///  DISPID: 6
    /// 
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void GetLogicalLimits(out double Minimum, out double Maximum);
    
    /// <summary>
    /// Rendario.XT.Common.dll
    /// 
    /// 
    /// Gets construction determined limits of this controlItem
    ///  Parameters:
    /// Minimum		[out]		lower physical limit
    /// Maximum		[out]		upper physical limit
    /// 
    ///  DISPID: 7
    /// 
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void GetPhysicalLimits(out double Minimum, out double Maximum);
  }
  
  /// <summary>
  /// This fires when the float item becomes controllable or stops being controllable.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Controllable);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  ///  AbortableChanged flag has changed
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Abortable);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Value has changed successfully
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Target value has been arrived in a synchronous operation
  ///  Parameters:
  /// Value		[in]			new value for this controlItem
  ///   Remarks:
  /// If successfull this event is fired after hysteresis has been considered
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double pValue);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Called when the Driver reports a new hardware position
  /// in case of asynchronous operation or actuator movement is just done in one direction
  /// if the actuator backlash then the hardware position in intermediate but no event will be fired
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnMeasuredValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
  
  /// <summary>
  /// This gives the new logical range, the same values that GetLogicalLimits returns.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Minimum, [System.Runtime.InteropServices.InAttribute()] double Maximum);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Called when the synchronized propoerty has changed
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Synchronized);
  
  /// <summary>
  /// This reports the new hysteresis amount, which is applied before OnTargetValueChanged fires.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents__OnHysteresisChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
  
  /// <summary>
  /// This reports the new sensitivity value and matches DispId 11 on the sink.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents__OnSensitivityChangedEventHandler([System.Runtime.InteropServices.InAttribute()] double Value);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// 
  /// Denotes that error occured during operation see error description
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
  
  /// <summary>
  /// This takes no arguments and matches OnFinished at DispId 10.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemFloatEvents_OnFinishedEventHandler();
  
  /// <summary>
  /// This is a dispatch sink whose DispId numbers must match IControlItemFloatFCLEvents for each
  /// event.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("6B3B3A2D-91B8-44A5-BF3F-1A5523364DFD")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IControlItemFloatEvents {
    /// <summary>
    /// DispId 10 is used for OnFinished, while DispId 1 is used for the synchronized event.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    void OnFinished();
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void OnControllableChanged([System.Runtime.InteropServices.InAttribute()] bool Controllable);
    
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    void OnAbortableChanged([System.Runtime.InteropServices.InAttribute()] bool Abortable);
    
    [System.Runtime.InteropServices.DispIdAttribute(4)]
    void OnValueChanged([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// The parameter is named pValue, but the value is passed in by value as a double.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(5)]
    void OnTargetValueChanged([System.Runtime.InteropServices.InAttribute()] double pValue);
    
    /// <summary>
    /// This is raised only while movement goes in one direction, and no event fires at the
    /// intermediate position during backlash.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(6)]
    void OnMeasuredValueChanged([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// Minimum and Maximum are the logical limits, not the physical limits from GetPhysicalLimits.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(7)]
    void OnLogicalLimitsChanged([System.Runtime.InteropServices.InAttribute()] double Minimum, [System.Runtime.InteropServices.InAttribute()] double Maximum);
    
    [System.Runtime.InteropServices.DispIdAttribute(8)]
    void _OnHysteresisChanged([System.Runtime.InteropServices.InAttribute()] double Value);
    
    /// <summary>
    /// The error value is marshaled as an HRESULT error code.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(9)]
    void OnError([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    void _OnSynchronizedChanged([System.Runtime.InteropServices.InAttribute()] bool Synchronized);
    
    /// <summary>
    /// DispId 11 is the highest number here, so a new event should take a number above it.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    void _OnSensitivityChanged([System.Runtime.InteropServices.InAttribute()] double Value);
  }
}
