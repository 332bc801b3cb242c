namespace Rendario.XT.Common.gen {
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// This is a vtable interface, so reordering these methods breaks every call because the slots
  /// are positional.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("A4CEDB3D-5D5E-4089-A1F1-627DE949C4B6")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
  public interface IControlItem {
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string GetName();
    
    /// <summary>
    /// This GetType hides object.GetType on the interface, so call it through an IControlItem
    /// reference to reach the COM method.
    /// </summary>
    enControlItemType GetType();
    
    bool IsControllable();
    
    bool IsChanging();
    
    bool IsAbortable();
    
    /// <summary>
    /// This reads the cap on events delivered per second.
    /// </summary>
    int GetMaximumNumberOfEvents();
    
    /// <summary>
    /// The argument is the number of events per second, so it limits how often change notifications
    /// arrive.
    /// </summary>
    void SetMaximumNumberOfEvents([System.Runtime.InteropServices.In()] int NumberOfEventsPerSecond);
    
    /// <summary>
    /// The unit of this time is not given by the interface.
    /// </summary>
    double GetExpectedChangeTime();
    
    double GetTimeOutTime();
    
    void Abort();
  }
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// controlItem which is just a boolean, i.e. control is only on or off
  /// Abort means in this case to switch off
  ///  controlItemBoolean
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("4AC1530B-8708-4142-A37A-02CE321432D6")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Reflection.DefaultMemberAttribute("Value")]
  public interface IControlItemBoolean {
    
    /// <summary>
    /// Rendario.XT.Common.dll
    /// 
    /// 
    /// Sets the tatgetValue of the controlItem. This is an asynchronous call. The application has to specifiy an eventsink to get the information
    /// when the task is finished.
    ///  Parameters:
    /// TargetValue	[in]			new target value for this controlItem
    /// CallType		[in]			CallType asynchronous or synchronous
    /// Remarks: SetTargetValue sends the position to the contoller but as long as the controlItem is not idle, the call is queued.
    /// After the controlItem has finished its current task, the setTargetValue will return and the Method is executed 
    ///
    ///  DISPID: 2
    /// 
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    void SetTargetValue([System.Runtime.InteropServices.In()] bool TargetValue, [System.Runtime.InteropServices.InAttribute()] enCallType CallType = enCallType.enCallTypeSynchronous);
  }
  
  /// <summary>
  /// This fires when the item becomes controllable or stops being controllable.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnControllableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Controllable);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  ///  Abortable flag has changed
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnAbortableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Abortable);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Value has changed successfully
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// Target value has been arrived in a synchronous operation
  ///  Parameters:
  /// Value		[in]			new value for this controlItem
  ///   Remarks:
  /// If successfull this event is fired after hysteresis has been considered
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnTargetValueChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Value);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// 
  /// Called when the synchronized propoerty has changed
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents__OnSynchronizedChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool Synchronized);
  
  /// <summary>
  /// Rendario.XT.Common.dll
  /// 
  /// Denotes that error occured during operation see error description
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnErrorEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
  
  /// <summary>
  /// This takes no arguments and matches OnFinished at DispId 7 on the boolean sinks.
  /// </summary>
  [System.Runtime.InteropServices.ComVisibleAttribute(false)]
  public delegate void IControlItemBooleanEvents_OnFinishedEventHandler();
}
