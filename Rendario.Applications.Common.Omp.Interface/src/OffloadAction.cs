/*
 * Offload actions; CopyAndSetDeltaRow is 0, so an unset action reads as that.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum OffloadAction
    {
        CopyAndSetDeltaRow,
        Delete,
        Move,
        MoveAndSetDeltaRow
    }
}
