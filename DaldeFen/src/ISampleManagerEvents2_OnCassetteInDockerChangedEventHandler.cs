/*
 * Delegate matching ISampleManagerEvents2.OnCassetteInDockerChanged; ComVisible(false) hides it
 * from COM.
 */
namespace DaldeFen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISampleManagerEvents2_OnCassetteInDockerChangedEventHandler([In] bool isPresent);
}
