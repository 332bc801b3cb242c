/*
 * Lists four fractionation kinds, 0 to 3: equidistant, ranged equidistant, varidistant and Eer.
 */
namespace IomAcquisitionCameraRCW
{
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0005
    {
        CameraFractionationType_Equidistant = 0,
        CameraFractionationType_RangedEquidistant = 1,
        CameraFractionationType_Varidistant = 2,
        CameraFractionationType_Eer = 3
    }
}
