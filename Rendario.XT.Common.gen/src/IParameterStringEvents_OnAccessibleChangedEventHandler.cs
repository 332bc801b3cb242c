/*
 * Delegate with the same parameter list as IParameterStringEvents.OnAccessibleChanged, hidden from
 * COM.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IParameterStringEvents_OnAccessibleChangedEventHandler([In] enAccessType AccessType);
}
