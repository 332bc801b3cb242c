/*
 * High-voltage states; HighVoltageStateOff and HighVoltageStateOn are aliases with the same values
 * as Off and On.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum HighVoltageState
    {
        Off,
        On,
        Disabled,
        Unknown,
        HighVoltageStateOff = Off,
        HighVoltageStateOn = On
    }
}
