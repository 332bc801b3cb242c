using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class SystemStatusClass wraps the coclass SystemStatus. SystemStatus object
    //     may be created by calling new as well as by calling the CreateInstance method
    //     of the System.Type object which represents this coclass.
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISystemStatusEvents\0\0")]
    [Guid("D62FB1BE-FC8E-4CA7-A5FE-34ECC72A9DBA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class SystemStatusClass : ISystemStatus, SystemStatus, ISystemStatusEvents_Event,
        IEnumerable
    {
        //
        // Summary:
        //     This member supports the Visual Basic For...Each construct and is not intended
        //     to be used directly from your code. Iterates over all contained status nodes.
        //
        // Returns:
        //     Used by Visual Basic For Each
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
