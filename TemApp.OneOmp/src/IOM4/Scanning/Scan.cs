/*
 * Adapts an acquisition scan object to the ScanBase contract by forwarding each override to
 * IOMScan and converting results into the application's resolution, range and size types.
 * Supported resolutions are filtered against a size ceiling. The beam idle position is written as
 * a single-spot idle pattern and read back by casting that pattern. Parameter objects come from
 * the IScanFactory view of the same scan object. Task creation is shared by CreateTask and the
 * alternating-scan check, which opens a task and disposes it just to read one flag.
 */
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Base;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Imaging.gen.Scanning;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Common.gen;
using TemApp.OneOmp.Extensions;
using Constants = TemApp.OneOmp.Constants;
using System.Collections.Generic;
using System.Drawing;

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class Scan : ScanBase<IomAcquisitionScanRCW.IScan>
    {
        public Scan(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionScanRCW.IScan iomScan, IPatternFactory patternFactory = null)
            : base(disposeStack, platformAccess, instrument, iomScan, patternFactory)
        {
        }

        /// <summary>
        /// The scan object is cast on every access, and a null result throws NotSupportedException,
        /// so CreateScanParameters fails on scan objects without this interface.
        /// </summary>
        private IomAcquisitionScanRCW.IScanFactory ScanFactory => IOMScan.As<IomAcquisitionScanRCW.IScanFactory>() ?? throw new System.NotSupportedException($"{nameof(IomAcquisitionScanRCW.IScanFactory)} is not supported.");

        protected override IEnumerable<IResolution> GetSupportedScanningResolutions()
        {
            var result = new List<IResolution>();

            foreach (var it in IOMScan.AlignedRasterSizes)
            {
                // Both dimensions must be at or below the limit; with a limit L, a raster of L by
                // L/2 is kept, but one of 2L by L is dropped.
                if (it.width <= Constants.MaxSupportedScanResolution && it.height <= Constants.MaxSupportedScanResolution)
                    result.Add(it.ToResolution(true));
            }

            return result;
        }

        protected override double GetFrameTime(double dwellTime, Size size)
        {
            // The dwell time and size are first turned into a raster pattern, so both overloads
            // end in the same frame-time query on a pattern.
            return IOMScan.GetFrameTime(GetRasterScan(dwellTime, size));
        }

        protected override double GetFrameTime(IPattern pattern)
        {
            return IOMScan.GetFrameTime(pattern);
        }

        protected override void SetBeamIdlePosition(float x, float y)
        {
            var position = new Rendario.Common.gen.CoordinateFloatClass
            {
                x = x,
                y = y,
            };

            // The spot's dwell time comes from a shared constant, not from the caller.
            var spot = PatternFactory.CreateSpot(position, Constants.SpotDwellTime);

            // GetBeamIdlePosition reads this spot back.
            IOMScan.SetIdleScanPattern(spot);

            // The position wrapper and the spot are released once SetIdleScanPattern has taken
            // them.
            position.ReleaseCOMInstance();
            spot.ReleaseCOMInstance();
        }

        protected override SizeF GetBeamIdlePosition()
        {
            var pattern = IOMScan.GetIdleScanPattern();
            // Only a spot carries a single position; any other idle pattern, and null, ends in
            // AcquisitionException.
            if (!(pattern is IPatternSpot spot))
                throw new AcquisitionException("Cannot get beam idle position.");

            return spot.Position.ToSizeF(true);
        }

        protected override IScanTask CreateTask()
        {
            return new ScanTask(PlatformAccess, IOMScan.CreateTask(), true);
        }

        protected override bool IsAlternatingScanSupported
            => CacheProperty(() =>
            {
                // A fresh task is created solely to read its flag and is disposed by the using
                // block; the lambda is handed to CacheProperty.
                using (var scanner = CreateTask())
                    return scanner.IsAlternatingScanSupported;
            });

        protected override IScanParameters CreateScanParameters()
            => new ScanParameters(DisposeStack, PlatformAccess, ScanFactory.CreateScan().As<IomAcquisitionScanRCW.IScanParameters>());

        protected override ITransformationMatrix2D GetScanRange()
        {
            return IOMScan.GetScanRange();
        }

        protected override RangeData<double> GetDwellTimeRange()
        {
            return IOMScan.DwellTimeRange.ToRangeData();
        }
    }
}
