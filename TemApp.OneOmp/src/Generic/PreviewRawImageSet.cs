/*
 * Serves the frames of a camera acquisition-and-preview task as a numbered raw image set. The
 * constructor connects a SnapshotFilter to the preview output. Each read waits for the preview,
 * asks the filter for one future image, triggers ViewSingle for the requested index and blocks
 * until the frame arrives. GetImage also computes and caches a dose per index, and StartSaveImage
 * uses the same capture path before writing the frame on a background task.
 */
using System.Threading.Tasks;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Imaging;
using Rendario.Imaging.IO;
using Rendario.Imaging.Pipeline;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.Generic
{
    public class PreviewRawImageSet : RawImageSet, IPreviewRawImageSet
    {
        public PreviewRawImageSet(IDisposable<ICameraAcquisitionAndPreviewTask> previewTask, int numberOfImages)
        {
            DisposablePreviewTask = previewTask.ThrowWhenNull(nameof(previewTask));
            // Reading PreviewContext goes through PreviewTask.PreviewContext.Object, so this check
            // also needs the task wrapper to be set; it runs before the pipeline is built, which
            // connects to PreviewContext.PreviewOutput.
            PreviewContext.ThrowWhenNull(nameof(PreviewContext));

            NumberOfImages = numberOfImages;
            // One slot per image, each null until GetImage has captured that index; with 3 images
            // the slots are 0, 1 and 2.
            CalculatedDose = new double?[numberOfImages];
            InitializePipeline();
        }

        protected override void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // The filter input is disconnected from the preview source before the filter is
                // disposed, and the task is stopped before its wrapper is disposed.
                if (PreviewFilter != null)
                {
                    PreviewFilter.Input.Disconnect();
                    PreviewFilter.Dispose();
                }

                if (PreviewTask != null)
                {
                    PreviewTask.Stop();
                    DisposablePreviewTask.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private IDisposable<ICameraAcquisitionAndPreviewTask> DisposablePreviewTask { get; }
        private ICameraAcquisitionAndPreviewTask PreviewTask => DisposablePreviewTask.Object;

        private ICameraPreviewContext PreviewContext => PreviewTask.PreviewContext.Object;
        private SnapshotFilter PreviewFilter { get; set; }

        private double?[] CalculatedDose { get; }

        protected override int NumberOfImages { get; }

        private void InitializePipeline()
        {
            PreviewFilter = new SnapshotFilter();

            PipelineSource source = PipelineSource.FromIPipelineSource(PreviewContext.PreviewOutput);
            PreviewFilter.Input.Connect(source);
        }

        protected override RawImage GetImage(int imageNr)
        {
            ThrowIfImageNrOutOfRange(imageNr);

            PreviewTask.WaitForPreview();

            RawImage result;

            // The future is obtained before ViewSingle is called so that the frame produced by
            // that call can reach it; Wait then blocks this thread until the image is delivered.
            using (Rendario.Imaging.Common.FutureResult resultFuture = PreviewFilter.GetFutureImage(1))
            {
                PreviewTask.ViewSingle(imageNr);

                result = resultFuture.Wait<RawImage>();
            }

            ConvertTo16BitsIfNeeded(ref result);
            // Overwrites any dose stored for this index by an earlier call.
            CalculatedDose[imageNr] = Dose.CalculateForCamera(PreviewFilter.GetCOMMetadata(PreviewContext.CameraName), result, PreviewContext.CameraName);
            return result;
        }

        double? IPreviewRawImageSet.GetDose(int imageNr)
        {
            return GetDose(imageNr);
        }

        /// <summary>
        /// Returns null for an index whose image has not yet been fetched through GetImage;
        /// StartSaveImage does not fill this cache.
        /// </summary>
        protected virtual double? GetDose(int imageNr)
        {
            ThrowIfImageNrOutOfRange(imageNr);

            return CalculatedDose[imageNr];
        }

        void IPreviewRawImageSet.StartSaveImage(int imageNr, string filename)
        {
            StartSaveImage(imageNr, filename);
        }

        protected virtual void StartSaveImage(int imageNr, string filename)
        {
            ThrowIfImageNrOutOfRange(imageNr);

            PreviewTask.WaitForPreview();

            RawImage result;

            using (Rendario.Imaging.Common.FutureResult resultFuture = PreviewFilter.GetFutureImage(1))
            {
                PreviewTask.ViewSingle(imageNr);

                result = resultFuture.Wait<RawImage>();
            }

            // The returned task is not awaited, so this method returns once the frame is captured,
            // while the conversion and file write continue on a thread-pool thread.
            SaveImageAsync(result, filename);
        }

        private Task SaveImageAsync(RawImage image, string fileName)
        {
            // The task owns the image: it is disposed in the finally block whether or not the save
            // succeeds, and a failure is logged and rethrown into the task.
            return Task.Run(() =>
            {
                try
                {
                    ConvertTo16BitsIfNeeded(ref image);
                    ImageFileWriter.Save(fileName, image);
                }
                catch (System.Exception exception)
                {
                    Log.Developer1.Error($"Can not save to {fileName}{System.Environment.NewLine}{exception}");
                    throw;
                }
                finally
                {
                    image.Dispose();
                }
            });
        }
    }
}
