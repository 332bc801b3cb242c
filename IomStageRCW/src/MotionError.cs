/*
 * Lists motion failure codes as consecutive negative integers that rise by one, starting from
 * E_MOVE_TRACKING_ERROR.
 */
namespace IomStageRCW;

using System.Runtime.CompilerServices;

public enum MotionError
{
    E_MOVE_TRACKING_ERROR = -2133000191,
    E_MOVE_RANGE_ERROR = -2133000190,
    E_MOVE_TIMEOUT = -2133000189,
    E_MOVE_TOUCH_ALARM = -2133000188,
    E_MOVE_INVALID_STATE = -2133000187,
    E_MOVE_UNEXPECTED = -2133000186,
    E_MOVE_SETTLING_TIMEOUT = -2133000185,
}
