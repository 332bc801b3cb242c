/*
 * Marks a detector context used in scanning as disposable, adding no members of its own.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IScanningDetectorContext : IDetectorContext, System.IDisposable
    {
    }
}
