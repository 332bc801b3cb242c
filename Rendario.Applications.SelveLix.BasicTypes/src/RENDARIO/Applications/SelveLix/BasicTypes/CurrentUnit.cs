/*
 * Two-valued unit; NA is the default when the value is unset.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public enum CurrentUnit
    {
        NA,

        MinusNA,
    }
}
