/*
 * Combines camera and fractionating parameters with the target detector and an alignment flag.
 */
namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface ICetaFAcqParams : ICameraAcqParams, IFractionatingParams
    {
        ICetaFCameraDetector CetaFCameraDetector { get; }
        bool AlignIntegratedImage { get; set; }
    }
}
