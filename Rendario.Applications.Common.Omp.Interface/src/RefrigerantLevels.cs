/*
 * Identifies one of three refrigerant levels: column, left gun or right gun.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum RefrigerantLevels
    {
        ColumnRefrigerantLevel,
        LeftGunRefrigerantLevel,
        RightGunRefrigerantLevel
    }
}
