/*
 * Delegate with the same parameter list as IParameterStringEvents.OnValueChanged, hidden from COM.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IParameterStringEvents_OnValueChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string Value);
}
