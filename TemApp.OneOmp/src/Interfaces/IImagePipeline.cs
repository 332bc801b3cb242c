/*
 * Supplies a task that completes with a raw image and its metadata.
 */
using System.Threading.Tasks;

using Rendario.Common.gen.Metadata;
using Rendario.Imaging;

namespace TemApp.OneOmp.Interfaces
{
  public interface IImagePipeline
  {
    Task<(RawImage rawImage, IMetadata metadata)> GetFutureImageResultAsync();
  }
}
