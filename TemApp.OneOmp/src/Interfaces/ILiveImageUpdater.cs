/*
 * Holds a settable live image and accepts updated raw images.
 */
using Rendario.Imaging;

namespace TemApp.OneOmp.Interfaces
{
  public interface ILiveImageUpdater
  {
    RawImage LiveImage { get; set; }

    void UpdateLiveImage(RawImage image);
  }
}
