/*
 * Lists three valve states; AllClosed, value zero, is the default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ValveState
    {
        AllClosed,
        AllOpen,
        ColumnClosureParallelOpen
    }
}
