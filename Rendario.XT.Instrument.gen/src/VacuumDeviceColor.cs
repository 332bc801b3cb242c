/*
 * Numbers the display colors of vacuum devices: Unknown is -1 and None is 0, then Green is 1 and
 * the rest count up to Yellow at 15.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum VacuumDeviceColor
    {
        /// <summary>
        /// The explicit -1 leaves None as the zero value, which is the enum's default.
        /// </summary>
        VacuumDeviceColor_Unknown = -1,
        VacuumDeviceColor_None,
        VacuumDeviceColor_Green,
        VacuumDeviceColor_LimeGreen,
        VacuumDeviceColor_Lime,
        VacuumDeviceColor_Olive,
        VacuumDeviceColor_CornflowerBlue,
        VacuumDeviceColor_DodgerBlue,
        VacuumDeviceColor_LightBlue,
        VacuumDeviceColor_DarkGray,
        VacuumDeviceColor_Red,
        VacuumDeviceColor_IndianRed,
        VacuumDeviceColor_DarkRed,
        VacuumDeviceColor_Pink,
        VacuumDeviceColor_Orange,
        VacuumDeviceColor_SaddleBrown,
        VacuumDeviceColor_Yellow
    }
}
