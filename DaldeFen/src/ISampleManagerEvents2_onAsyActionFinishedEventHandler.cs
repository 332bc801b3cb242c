/*
 * Delegate matching ISampleManagerEvents2.onAsyActionFinished; result keeps HRESULT marshaling, so
 * negative values mean failure. Hidden from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_onAsyActionFinishedEventHandler([In, ComAliasName("DaldeFen.enSampleManagerActions")] enSampleManagerActions __MIDL__ISampleManagerEvents20000, [In, MarshalAs(UnmanagedType.Error)] int result);
}
