// Stand-in for the scan generator and the STEM detectors of the TEM instrument server
// (IomAcquisitionScanRCW IScan with its scan tasks, IomAcquisitionStemRCW IStemDetector with its
// contexts). A scan task runs its raster pattern once and produces, into the pipeline output of
// each STEM detector context added to it, a 16-bit image of the raster's size over its selected
// area: the camera's grid specimen, with contrast falling off with the defocus and the stage's
// height, and counts that grow with the dwell time. Members the TEM layer does not call throw
// NotSupportedException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IomAcquisitionScanRCW;
using IomAcquisitionStemRCW;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Scanning;

namespace TemServer
{
    public static class TemServerScan
    {
        /// <summary>Raster width and height of the full scan field.</summary>
        public const int FullRaster = 512;

        public static IScan Create(TemServerState state)
        {
            return PartialStandIn<IScan>.Create(new Dictionary<string, Func<object[], object>>
            {
                ["get_AlignedRasterSizes"] = _ => new Size2DInt[]
                {
                    new Size2DIntClass { width = FullRaster / 4, height = FullRaster / 4 },
                    new Size2DIntClass { width = FullRaster / 2, height = FullRaster / 2 },
                    new Size2DIntClass { width = FullRaster, height = FullRaster },
                },
                ["get_DwellTimeRange"] = _ => new RangeFloatClass { begin = 1e-7, end = 1e-3 },
                ["GetFrameTime"] = a => FrameTime((IRasterScan)a[0]),
                ["CreateTask"] = _ => new Task(state).StandIn,
            });
        }

        /// <summary>The detector whose context each pipeline output belongs to.</summary>
        private static readonly ConditionalWeakTable<TemServerCamera.PipelineOutput, string> DetectorNames = new ConditionalWeakTable<TemServerCamera.PipelineOutput, string>();

        private static double FrameTime(IRasterScan raster) => raster.Size.width * raster.Size.height * raster.DwellTime;

        public static IStemDetector CreateDetector(TemServerState state, string name)
        {
            bool enabled = false;
            return PartialStandIn<IStemDetector>.Create(new Dictionary<string, Func<object[], object>>
            {
                ["get_Name"] = _ => name,
                ["IsAvailable"] = _ => true,
                ["IsEnabled"] = _ => enabled,
                ["EnableWhenNeeded"] = _ => { enabled = true; return null; },
                ["DisableWhenNeeded"] = _ => { enabled = false; return null; },
                ["CreateContext"] = _ => Context(name),
            });
        }

        private static IStemDetectorContext Context(string detectorName)
        {
            var output = new TemServerCamera.PipelineOutput();
            DetectorNames.Add(output, detectorName);
            StemDetectorBitDepth bitDepth = StemDetectorBitDepth.StemDetectorBitDepth16;
            return PartialStandIn<IStemDetectorContext>.Create(new Dictionary<string, Func<object[], object>>
            {
                ["get_Name"] = _ => detectorName,
                ["get_Output"] = _ => output,
                ["GetBitDepth"] = _ => bitDepth,
                ["SetBitDepth"] = a => { bitDepth = (StemDetectorBitDepth)a[0]; return null; },
            });
        }

        private sealed class Task
        {
            private readonly TemServerState state;
            private readonly ContextCollection contexts = new ContextCollection();
            private IRasterScan raster;
            private ScanState scanState = ScanState.eSCANSTATE_IDLE;

            public Task(TemServerState state)
            {
                this.state = state;
                StandIn = PartialStandIn<IScanTask>.Create(new Dictionary<string, Func<object[], object>>
                {
                    ["get_ScanState"] = _ => scanState,
                    ["get_ScanningDetectorContexts"] = _ => contexts,
                    ["SetScanPattern"] = a => { raster = (IRasterScan)a[0]; return null; },
                    ["SetEndPosition"] = _ => null,
                    ["Start"] = _ => { Scan(); return null; },
                    ["Wait"] = _ => null,
                    ["Abort"] = _ => { scanState = ScanState.eSCANSTATE_IDLE; return null; },
                }, typeof(IScanTaskEvents_Event));
            }

            public IScanTask StandIn { get; }

            private void Scan()
            {
                scanState = ScanState.eSCANSTATE_RUNNING;
                RectangleFloat area = raster.SelectedArea;
                int width = Math.Max(1, (int)Math.Round(raster.Size.width * (area.right - area.left)));
                int height = Math.Max(1, (int)Math.Round(raster.Size.height * (area.bottom - area.top)));
                int pixelSize = Math.Max(1, FullRaster / raster.Size.width);
                foreach (IStemDetectorContext context in contexts)
                {
                    var image = TemServerCamera.Image(state, width, height, pixelSize, raster.DwellTime * 1e6);
                    var output = (TemServerCamera.PipelineOutput)context.Output;
                    output.Produce(image, DetectorNames.TryGetValue(output, out var name) ? name : null);
                }
                scanState = ScanState.eSCANSTATE_IDLE;
            }
        }

        private sealed class ContextCollection : IScanningDetectorContextCollection
        {
            private readonly List<IScanningDetectorContext> items = new List<IScanningDetectorContext>();

            public int Count => items.Count;

            public void Add(IScanningDetectorContext context) => items.Add(context);

            public IEnumerator GetEnumerator() => items.GetEnumerator();
        }
    }
}
