/*
 * Names four FluCam model variants, including a screen module and a nose-mounted STEM variant.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum FluCamModelType
    {
        AsScreenModule,
        FluCam,
        FluCamPPU,
        NoseMounted_Stem
    }
}
