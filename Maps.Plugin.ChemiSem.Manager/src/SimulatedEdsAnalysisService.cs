/*
 * Produces fake EDS quantification results. After a fixed one-second pause, Quantify builds one
 * map per element for each requested map type: count, quant, then phase. Each map is an image at
 * the scan resolution showing the map type and element name in white on gray, and it carries a
 * random value in [0, 1). The segmentation image, binning and quant maps type are not used. For
 * example, two elements with count and phase maps requested yield four maps.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;

namespace Maps.Plugin.ChemiSem.Manager
{
    public sealed class SimulatedEdsAnalysisService : IEdsAnalysisService, IDisposable
    {
        private readonly IMixedLoggingService loggingService;

        public SimulatedEdsAnalysisService(IMixedLoggingService loggingService)
        {
            this.loggingService = loggingService;
        }

        public IEdsResult Quantify(string edsDataPath, ScanResolution resolution, IList<IElementDefinition> elementDefinitions, ChemiSemSal.EdsAnalysis.Interface.Image imageForSegmentation, bool processCountMap, bool processQuantMap,
                bool processPhaseMap, int countMapBinning, QuantMapsType quantMapsType)
        {
            loggingService.LogTrace(typeof(SimulatedEdsAnalysisService), "Quantifying: " + edsDataPath);

            // This blocks the calling thread for one second on every call.
            Thread.Sleep(1000);

            var edsResult = new EdsResult();

            if (processCountMap)
            {
                this.ProcessEdsMap(EdsMapType.Count, elementDefinitions, resolution, edsResult);
            }
            if (processQuantMap)
            {
                this.ProcessEdsMap(EdsMapType.Quant, elementDefinitions, resolution, edsResult);
            }
            if (processPhaseMap)
            {
                this.ProcessEdsMap(EdsMapType.Phase, elementDefinitions, resolution, edsResult);
            }

            return edsResult;
        }

        private void ProcessEdsMap(EdsMapType edsMapType, IList<IElementDefinition> elementDefinitions, ScanResolution resolution, EdsResult edsResult)
        {
            // An empty element list adds no maps for this type.
            foreach (var elementDefinition in elementDefinitions)
            {
                var pixelData = this.PrepareSimulatedImage(resolution.Width, resolution.Height, elementDefinition.AtomicNumber, edsMapType);
                var rand = new Random();
                // The same random value is passed for both value arguments of the map.
                var value = rand.NextDouble();
                edsResult.AddEdsMap(new EdsMap(pixelData, resolution.Width, resolution.Height, value, value, elementDefinition.AtomicNumber, edsMapType));
            }
        }

        /// <summary>
        /// Returns width * height * 3 bytes; for example, 640 x 480 gives 921,600 bytes.
        /// </summary>
        private byte[] PrepareSimulatedImage(int width, int height, int atomicNumber, EdsMapType edsMapType)
        {
            using (var bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                using (var graphics = Graphics.FromImage(bmp))
                {
                    var mapPosition = new RectangleF(100, 100, width, height);
                    // Fills the whole bitmap gray before the label is drawn over it.
                    graphics.FillRegion(Brushes.Gray, new Region(new Rectangle(0, 0, width, height)));

                    // The font size is a fifth of the height, for example 96 for a height of 480.
                    // A height below 5 gives size 0, which Font rejects with an ArgumentException.
                    using (var rescaleFont = new Font("Tahoma", height / 5, FontStyle.Bold))
                    {
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        // The enum cast prints the element's name, or the bare number if the
                        // atomic number has no defined member.
                        graphics.DrawString($"{edsMapType}:\r\n{(Element)atomicNumber}", rescaleFont, Brushes.White, mapPosition);
                        graphics.Flush();
                    }
                }

                var bitmapData = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, bmp.PixelFormat);
                var data = new byte[width * height * 3]; // 3 bytes per pixel (RGB)
                // The bytes are copied straight from Scan0 in one contiguous block.
                Marshal.Copy(bitmapData.Scan0, data, 0, width * height * 3);

                return data;
            }
        }

        public void Dispose()
        {
        }
    }
}
