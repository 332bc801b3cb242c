/*
 * Declares four empty interfaces, each closing IDetectorFactory over one detector type and adding
 * no members.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface IStemDetectorFactory : IDetectorFactory<IStemDetector>
    {
    }

    public interface IEdxDetectorFactory : IDetectorFactory<IEdxDetector>
    {
    }

    public interface IPixelatingDetectorFactory : IDetectorFactory<IPixelatingDetector>
    {
    }

    public interface IEelsDetectorFactory : IDetectorFactory<IEelsDetector>
    {
    }
}
