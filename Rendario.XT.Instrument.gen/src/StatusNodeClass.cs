using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class StatusNodeClass wraps the coclass StatusNode. StatusNode object may
    //     be created by calling new as well as by calling the CreateInstance method of
    //     the System.Type object which represents this coclass.
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    [Guid("50DFE574-D240-49AA-8A44-9B0D0C779EBD")]
    [ComImport]
    public class StatusNodeClass : IStatusNode, StatusNode, IEnumerable
    {
        // Summary:
        //     Gets the reason for the current state of the node. Value will be an empty
        //     string if nothing is known.
        //
        // Parameters:
        //   reasonForUser:
        //     Reason to be shown to the user
        //
        //   reasonForService:
        //     Reason to be logged in the log file for the service person
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetReason([MarshalAs(UnmanagedType.BStr)] out string reasonForUser, [MarshalAs(UnmanagedType.BStr)] out string reasonForService);
        //
        // Summary:
        //     This member supports the Visual Basic For...Each construct and is not intended
        //     to be used directly from your code. Iterates over all containing status nodes.
        //
        // Returns:
        //     Used by Visual Basic For Each
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
