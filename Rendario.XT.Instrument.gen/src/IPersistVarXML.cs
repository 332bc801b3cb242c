/*
 * Persists an object as XML. LoadXML reads from a VARIANT source together with an attributes
 * object passed as IUnknown, SaveXML takes a VARIANT argument, and SaveXMLToString returns the XML
 * text. It is IUnknown-only, so member order fixes the vtable.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [InterfaceType(((short)(1)))]
  [TypeLibType(((short)(256)))]
  [Guid("B66873EC-BBFF-11D4-A802-112233445566")]
  public interface IPersistVarXML
  {
    
    [DispId(1610678272)]
    string ElementName
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      get;
    }
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void LoadXML([In()] [MarshalAs(UnmanagedType.Struct)] object varSource, [In()] [MarshalAs(UnmanagedType.IUnknown)] object pAttributes);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveXML([In()] [MarshalAs(UnmanagedType.Struct)] object varSource);
    
    /// <summary>
    /// The text comes back as an out BSTR, which is converted to a managed string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SaveXMLToString([MarshalAs(UnmanagedType.BStr)] out string varValue);
  }
}
