/*
 * Declares a dual COM interface over a collection of Condition objects that can be looked up by
 * name, asked for the name at an index, and walked with foreach.
 */
namespace Rendario.XT.Common.gen {
  using System;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  
  
  /// <summary>
  /// Rendario.XT.Common.dll
  ///  simple coupling object
  /// </summary>
  [System.Runtime.InteropServices.GuidAttribute("4106CE1A-D248-45FF-9579-D119F3A7E7D4")]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  public interface IConditions : System.Collections.IEnumerable {
    
    /// <summary>
    /// DISPID -4 is the standard COM enumeration member; the custom marshaler wraps the returned
    /// COM enumerator so .NET sees an IEnumerator, and new hides the inherited
    /// IEnumerable.GetEnumerator so this declaration is the one used.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(-4)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cus" +
        "tomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
    
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    Condition get_ItemByName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strName);
    
    /// <summary>
    /// Returns the name at nIndex as a BSTR; such a name can then be passed to get_ItemByName to
    /// get its Condition.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(3)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
    string get_IndexName([System.Runtime.InteropServices.InAttribute()] int nIndex);
  }
}
