namespace Rendario.XT.Common.gen {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  ///     Remarks:
  /// A connection point of a connectable object through which clients
  /// hook and unhook their sinks.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("B196B286-BAB4-101A-B69C-00AA00341D07")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
  public interface IConnectionPoint {
    
    /// <summary>
    /// Name: GetConnectionInterface
    ///     
    /// Desc: Returns the IID of this connection point
    ///     
    ///     Parameters:
    ///     pIID    - The returned IID
    /// </summary>
    void GetConnectionInterface(out System.Guid pIID);
    
    /// <summary>
    /// Name: GetConnectionPointContainer
    ///     
    /// Desc: Returns a pointer to the container of this connection point
    ///     
    ///     Parameters:
    ///     ppCPC   - Where to return the pointer
    /// </summary>
    void GetConnectionPointContainer([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IConnectionPointContainer ppCPC);
    
    /// <summary>
    /// Name: Advise
    ///     
    /// Desc: Hooks a sink to this connection point
    ///     
    ///     Parameters:
    ///     pUnkSink        - An IUnknown pointer to the sink
    ///     pdwCookie       - A token to identify this hook
    /// </summary>
    void Advise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pUnkSink, out uint pdwCookie);
    
    /// <summary>
    /// Name: Unadvise
    ///     
    /// Desc: Unhooks a sink from this connection point
    ///     
    ///     Parameters:
    ///     dwCookie        - The token identifying the hook
    /// </summary>
    void Unadvise([System.Runtime.InteropServices.In()] uint dwCookie);
    
    /// <summary>
    /// Name: EnumConnections
    ///     
    /// Desc: Creates an enumerator over the current connections
    ///     
    ///     Parameters:
    ///     ppEnum      - Where to return the enumerator
    /// </summary>
    void EnumConnections([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IEnumConnections ppEnum);
  }
  
  /// <summary>
  ///     Remarks:
  /// This is the interface called by client's to create/destroy connections
  /// between containers and sinks.
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("B196B284-BAB4-101A-B69C-00AA00341D07")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
  public interface IConnectionPointContainer {
    
    /// <summary>
    /// Name: EnumConnectionPoints
    ///     
    /// Desc: Creates an enumerator over the container's connection points
    ///     
    ///     Parameters:
    ///     ppEnum      - Where to return the enumerator
    /// </summary>
    void EnumConnectionPoints([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IEnumConnectionPoints ppEnum);
    
    /// <summary>
    /// Name: FindConnectionPoint
    ///     
    /// Desc: Returns a pointer to the connection point for the given IID
    ///     
    ///     Parameters:
    ///     riid        - The IID of the connection point desired
    ///     ppCP        - Where to return the IConnectionPoint pointer
    /// </summary>
    void FindConnectionPoint([System.Runtime.InteropServices.In()] ref System.Guid riid, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] out IConnectionPoint ppCP);
  }
}
