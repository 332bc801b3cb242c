/*
 * Stage type: Classic (0, the default) or SmartStage.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum StageType
    {
        Classic,
        SmartStage
    }
}
