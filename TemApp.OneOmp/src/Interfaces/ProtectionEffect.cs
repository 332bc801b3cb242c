/*
 * Effects a device protection can have, from none to forced blanking, closing column valves,
 * retracting the device or failing an operation.
 */
using System.ComponentModel;

namespace TemApp.OneOmp.Interfaces
{
  public enum ProtectionEffect
  {
    /// <summary>
    /// Each member carries a Description attribute whose text can be read through
    /// System.ComponentModel reflection.
    /// </summary>
    [Description("The effect of the protection is unknown.")]
    Unknown,

    [Description("Device protection is not active.")]
    None,

    [Description("The system blanker has been activated to protect the device from damage. It will remain force closed until the protection issue has been resolved.")]
    ForcedBlank,

    [Description("The column valves have been closed to protect the device from damage.")]
    CloseColumnValves,

    [Description("The device has been retracted as a result of device protection.")]
    DeviceRetract,

    [Description("An operation on the device has failed as a direct result of a device protection mechanism.")]
    OperationFailed
  }
}
