// Stand-in for a camera of the TEM instrument server (IomAcquisitionCameraRCW ICameraDetector2
// with its contexts, tasks and exposure settings). A task produces, into its context's pipeline
// output, a 16-bit image of the context's readout area and binning: a grid specimen whose contrast
// falls off with the defocus and with the stage's height away from eucentric (Z = 0), with counts
// that grow with the exposure time. Members the TEM layer does not call throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using IomAcquisitionCameraRCW;
using Rendario.Common.gen;
using Rendario.Common.gen.Metadata;
using Rendario.Imaging;
using Rendario.Imaging.Pipeline;

namespace TemServer
{
    public static class TemServerCamera
    {
        /// <summary>Readout width and height of the full sensor.</summary>
        public const int SensorSize = 256;

        public static ICameraDetector2 Create(TemServerState state, string name)
        {
            CameraShutter shutter = CameraShutter.enCameraShutter_Fast;
            return PartialStandIn<ICameraDetector2>.Create(new Dictionary<string, Func<object[], object>>
            {
                ["get_Name"] = _ => name,
                ["IsAvailable"] = _ => true,
                ["IsEnabled"] = _ => true,
                ["Enable"] = _ => null,
                ["EnableWhenNeeded"] = _ => null,
                ["IsRetractable"] = _ => false,
                ["GetInsertionState"] = _ => IomAcquisitionCoreRCW.DetectorInsertionState.Inserted,
                ["get_Location"] = _ => enCameraLocation.enCameraLocation_WideAngle,
                ["get_PixelSize"] = _ => new Size2DFloatClass { width = 1e-9, height = 1e-9 },
                ["get_IsDoseSensitive"] = _ => false,
                ["get_SupportedCorrectionModes"] = _ => new[] { CameraCorrectionMode.CameraCorrectionMode_None },
                ["get_SupportsPreExposure"] = _ => false,
                ["GetShutter"] = _ => shutter,
                ["SetShutter"] = a => { shutter = (CameraShutter)a[0]; return null; },
                ["Disable"] = _ => null,
                ["DisableWhenNeeded"] = _ => null,
                ["InsertWhenNeeded"] = _ => null,
                ["RetractWhenNeeded"] = _ => null,
                ["WaitForSettling"] = _ => null,
                ["get_AvailableShutters"] = _ => new[] { CameraShutter.enCameraShutter_Fast },
                ["get_SupportedPixelBinningValues"] = _ => new Size2DInt[] { new Size2DIntClass { width = 1, height = 1 }, new Size2DIntClass { width = 2, height = 2 } },
                ["get_MaximumReadOutArea"] = _ => new RectangleIntClass { right = SensorSize, bottom = SensorSize },
                ["get_SupportsContinuousImageAcquisition"] = _ => false,
                ["get_SupportsSingleImageAcquisition"] = _ => true,
                ["CreateContext"] = _ => new Context(state).StandIn,
                ["CreateTask"] = _ => new Task(state, name).StandIn,
                ["CreateExposureSettings"] = _ => ExposureSettings(),
            }, typeof(ICameraDetector2Events_Event));
        }

        private static ICameraExposureSettings ExposureSettings()
        {
            double exposureTime = 1;
            return PartialStandIn<ICameraExposureSettings>.Create(new Dictionary<string, Func<object[], object>>
            {
                ["get_ExposureTime"] = _ => exposureTime,
                ["set_ExposureTime"] = a => { exposureTime = (double)a[0]; return null; },
            });
        }

        private sealed class Context
        {
            public Context(TemServerState state)
            {
                Output = new PipelineOutput();
                var members = new Dictionary<string, Func<object[], object>>
                {
                    ["get_Output"] = _ => Output,
                    ["get_AcquisitionMode"] = _ => AcquisitionMode,
                    ["set_AcquisitionMode"] = a => { AcquisitionMode = (CameraAcquisitionMode)a[0]; return null; },
                    ["get_ReadoutArea"] = _ => ReadoutArea,
                    ["set_ReadoutArea"] = a => { ReadoutArea = (RectangleInt)a[0]; return null; },
                    ["get_PixelBinning"] = _ => PixelBinning,
                    ["set_PixelBinning"] = a => { PixelBinning = (Size2DInt)a[0]; return null; },
                    ["get_ExposureSettings"] = _ => ExposureSettings,
                    ["set_ExposureSettings"] = a => { ExposureSettings = (ICameraExposureTypeSettings)a[0]; return null; },
                    ["get_CorrectionMode"] = _ => CameraCorrectionMode.CameraCorrectionMode_None,
                    ["set_CorrectionMode"] = _ => null,
                    ["Revise"] = _ => true,
                    ["GetSaturationPoint"] = _ => (int)ushort.MaxValue,
                    ["GetSupportedExposureTimeRange"] = _ => new RangeFloatClass { begin = 1e-3, end = 100 },
                };
                StandIn = PartialStandIn<ICameraContext>.Create(members);
            }

            public ICameraContext StandIn { get; }
            public PipelineOutput Output { get; }
            public CameraAcquisitionMode AcquisitionMode { get; set; }
            public RectangleInt ReadoutArea { get; set; } = new RectangleIntClass { right = SensorSize, bottom = SensorSize };
            public Size2DInt PixelBinning { get; set; } = new Size2DIntClass { width = 1, height = 1 };
            public ICameraExposureTypeSettings ExposureSettings { get; set; } = TemServerCamera.ExposureSettings();
        }

        /// <summary>The pipeline output of a camera context: the images its tasks produce.</summary>
        public sealed class PipelineOutput : Rendario.Imaging.gen.Pipeline.IPipelineSource, IFrameProducer
        {
            public event Action<RawImage, IMetadata> FrameProduced;

            internal void Produce(RawImage image, string cameraName) => FrameProduced?.Invoke(image, new Metadata(cameraName));
        }

        /// <summary>The metadata of a produced image: the camera that took it, with the gain and dark correction applied.</summary>
        private sealed class Metadata : IMetadata, ICustomPropertyCollection, IImagingDetector
        {
            public Metadata(string cameraName)
            {
                DetectorName = cameraName;
            }

            public System.Collections.IEnumerable Detectors => new object[] { this };
            public ICustomPropertyCollection CustomProperties => this;
            public ICustomProperty Find(string key) => null;
            public string DetectorName { get; }
            public ImagingDetector_DarkGainCorrectionType DarkGainCorrectionType { get; set; } = ImagingDetector_DarkGainCorrectionType.ImagingDetector_DarkGainCorrectionType_DarkGainCorrectionNone;
        }

        private sealed class Task
        {
            private readonly TemServerState state;
            private readonly string cameraName;
            private ICameraContext context;

            public Task(TemServerState state, string cameraName)
            {
                this.state = state;
                this.cameraName = cameraName;
                StandIn = PartialStandIn<CameraTask>.Create(new Dictionary<string, Func<object[], object>>
                {
                    ["IsStartable"] = _ => true,
                    ["GetContext"] = _ => context,
                    ["SetContext"] = a => { context = (ICameraContext)a[0]; return null; },
                    ["Start"] = _ => { Expose(); return null; },
                    ["Wait"] = _ => null,
                    ["Stop"] = _ => null,
                    ["Abort"] = _ => null,
                }, typeof(ICameraTaskEvents_Event));
            }

            public CameraTask StandIn { get; }

            private void Expose()
            {
                RectangleInt area = context.ReadoutArea;
                Size2DInt binning = context.PixelBinning;
                double exposureTime = ((ICameraExposureSettings)context.ExposureSettings).ExposureTime;
                // The stub sleeps for the exposure time but never longer than one second. An
                // exposure of 10 s therefore returns after 1 s, although its image still has
                // counts worked out for 10 s (mean 1000 × 10 + 100 = 10100 at binning 1). A real
                // camera takes the full exposure time.
                Thread.Sleep(TimeSpan.FromSeconds(Math.Min(exposureTime, 1)));
                int width = (area.right - area.left) / Math.Max(1, binning.width);
                int height = (area.bottom - area.top) / Math.Max(1, binning.height);
                ((PipelineOutput)context.Output).Produce(Image(state, width, height, binning.width, exposureTime), cameraName);
            }
        }

        /// <summary>
        /// A grid of 16-pixel squares; its contrast is 1 in focus at eucentric height and halves at 0.1 µm
        /// of defocus or height error.
        /// </summary>
        internal static RawImage Image(TemServerState state, int width, int height, int binning, double exposureTime)
        {
            double blur = (state.Defocus * state.Defocus + state.StagePosition.z * state.StagePosition.z) / 1e-14;
            double contrast = 1 / (1 + blur);
            double mean = Math.Min(20000, 1000 * exposureTime * binning * binning + 100);
            var image = new RawImage(new Size(width, height), RawImage.Encoding.Unsigned, 16, RawImage.Access.ReadWrite);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    bool bright = ((x * binning / 16) + (y * binning / 16)) % 2 == 0;
                    var value = (ushort)(mean * (1 + (bright ? 0.5 : -0.5) * contrast));
                    image.Data[2 * (y * width + x)] = (byte)value;
                    image.Data[2 * (y * width + x) + 1] = (byte)(value >> 8);
                }
            }
            return image;
        }
    }
}
