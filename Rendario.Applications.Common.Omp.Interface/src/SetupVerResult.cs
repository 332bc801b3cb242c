/*
 * SetupVer result: Modified (0, the default) or Unchanged.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum SetupVerResult
    {
        Modified,
        Unchanged
    }
}
