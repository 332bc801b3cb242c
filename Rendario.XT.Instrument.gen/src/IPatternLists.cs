/*
 * Exposes a pattern collection whose only member is its enumerator, so managed code can walk it
 * with foreach.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4160)))]
  [Guid("359DD232-E1F7-4723-9AC9-BF065853AFFE")]
  public interface IPatternLists : System.Collections.IEnumerable
  {
    
    /// <summary>
    /// DispId -4 is the standard COM enumerator ID, and the custom marshaler wraps the returned
    /// IEnumVARIANT as a managed IEnumerator.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
        ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
        "d50a3a")]
    new System.Collections.IEnumerator GetEnumerator();
  }
}
