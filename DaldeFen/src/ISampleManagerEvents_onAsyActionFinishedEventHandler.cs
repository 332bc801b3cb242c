/*
 * Delegate with the signature of ISampleManagerEvents2.onAsyActionFinished; result marshals as an
 * HRESULT, negative meaning failure. Hidden from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents_onAsyActionFinishedEventHandler([In, ComAliasName("DaldeFen.enSampleManagerActions")] enSampleManagerActions __MIDL__ISampleManagerEvents0000, [In, MarshalAs(UnmanagedType.Error)] int result);
}
