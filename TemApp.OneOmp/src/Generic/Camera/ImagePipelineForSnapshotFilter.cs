using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging;
using Rendario.Imaging.Common;
using Rendario.Imaging.Pipeline;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.Generic.Camera
{
    /// <summary>
    /// This class is an implementation of <see cref="IImagePipeline"/> using the
    /// IOM4 <see cref="SnapshotFilter"/> to retrieve acquired images asynchronously from the IOM4.
    /// </summary>
    public sealed class ImagePipelineForSnapshotFilter : DisposableObjectBase, IImagePipeline
    {
        private string CameraName { get; } 
        private ICameraContext Context { get; }
        private SnapshotFilter SnapshotFilter { get; set; }

        /// <summary>
        /// Optional pipeline source.
        /// </summary>
        private Rendario.Imaging.gen.Pipeline.IPipelineSource Pipeline { get; }

        /// <summary>
        /// Constructor to be used when output from ICameraContext is wanted.
        /// </summary>
        public ImagePipelineForSnapshotFilter(string cameraName, ICameraContext context)
        {
            CameraName = cameraName;
            Context = context;
            InitializeSnapshotFilter();
        }

        /// <summary>
        /// Constructor to be used when wanting to provide your own pipelining.
        /// </summary>
        /// <param name="cameraName"></param>
        /// <param name="pipelineSource"></param>
        public ImagePipelineForSnapshotFilter(string cameraName, Rendario.Imaging.gen.Pipeline.IPipelineSource pipelineSource)
        {
            CameraName = cameraName;
            Pipeline = pipelineSource;
            InitializeSnapshotFilter();
        }

        /// <summary>
        /// Connects the snapshot filter to the pipeline and creates a disposable action to disconnect later.
        /// </summary>
        private void InitializeSnapshotFilter()
        {
            // Filter and connect action are pushed in this order, so on dispose the pipeline is
            // disconnected before the filter is disposed.
            SnapshotFilter = DisposeStack.Push(new SnapshotFilter());
            DisposeStack.Push(new DisposableAction(Connect, Disconnect));
        }

        private void Connect()
        {
            // This is how it is done for the IOM4 API. Even though it looks a little
            // odd to create a PipelineSource from an IPipelineSource. But keep in
            // mind that IPipelineSource interface is the same for all of IOM4's
            // filters, but that there is no generic PipelineSource class - one for
            // each filter type. So this makes it possible to connect arbitrary IOM4
            // filters...
            var pipelineSource = Pipeline == null 
                ? PipelineSource.FromIPipelineSource(Context.Output) 
                : PipelineSource.FromIPipelineSource(Pipeline);
            SnapshotFilter.Input.Connect(pipelineSource);
        }

        private void Disconnect()
        {
            SnapshotFilter.Input.Disconnect();
        }

        private Task<(RawImage rawImage, IMetadata metadata)> GetFutureImageResultAsync()
        {
            // Requests the next single image; the blocking wait then runs on the thread pool so
            // the caller is not blocked.
            var future = SnapshotFilter.GetFutureImage(1);
            return Task.Run(() =>
            {
                using (future)
                using (var rawImage = future.Wait<RawImage>())
                {
                    // The clone outlives the using block, which disposes the future and the
                    // read-only image; the caller owns the clone.
                    var copyRawImage = rawImage.Clone(RawImage.Access.ReadWrite); //the rawImage is readonly, it is used to write on it
                    var metadata = SnapshotFilter.GetCOMMetadata(CameraName);
                    return (copyRawImage, metadata);
                }
            });
        }

        Task<(RawImage rawImage, IMetadata metadata)> IImagePipeline.GetFutureImageResultAsync()
        {
            return GetFutureImageResultAsync();
        }
    }
}
