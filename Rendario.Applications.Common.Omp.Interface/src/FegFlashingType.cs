/*
 * Names four FEG flashing values; NoFlashing and None are separate members.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FegFlashingType
    {
        High,
        Low,
        NoFlashing,
        None
    }
}
