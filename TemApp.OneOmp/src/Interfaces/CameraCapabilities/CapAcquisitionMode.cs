/*
 * Acquisition modes a camera capability can offer, with Unknown as the first value.
 */
namespace TemApp.OneOmp.Interfaces.CameraCapabilities
{
  public enum CapAcquisitionMode
  {
    Unknown,
    SingleAcquisition,
    ContinuousAcquisition,
    DoseFractionRecording,
    DoseFractionPreview
  }
}
