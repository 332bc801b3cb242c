/*
 * Declares the error event of a pattern shape, plus two delegates with the same HRESULT-typed
 * signature for handling it.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4352)))]
  [Guid("A1AB7FD7-5397-4342-A2AF-0FF857A76534")]
  public interface IPatternShapeEvents
  {
    
    /// <summary>
    /// The Error argument is marshaled as an HRESULT.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void OnError([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  }
  
  [ComVisible(false)]
  public delegate void IPatternShapeEvents_OnErrorEventHandler([In()] [MarshalAs(UnmanagedType.Error)] int Error);
  
  [ComVisible(false)]
  public delegate void IPatternShapeEvents_OnErrorEventHandler_2([In()] [MarshalAs(UnmanagedType.Error)] int Error);
}
