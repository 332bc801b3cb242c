/*
 * Adds a PreviewOutput property of type IPipelineSource to ICameraPreviewContext.
 */
using Rendario.Imaging.gen.Pipeline;
using Rendario.Imaging.gen.Scanning;

namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public partial interface ICameraPreviewContext
    {
        IPipelineSource PreviewOutput { get; }
    }
}
