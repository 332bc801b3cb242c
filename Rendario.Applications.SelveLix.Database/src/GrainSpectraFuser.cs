/*
 * Builds one summed X-ray spectrum per grain. It asks the context manager for X-ray positions
 * inside the grain's bounding rectangle, keeps those whose point lies in the grain, and adds
 * together their long-acquisition spectra read from the X-ray file. The total is wrapped in an
 * EmsSpectrum carrying the summed live and real times. The X-ray file named by the context manager
 * is opened in the constructor, its last-modified time becomes the spectrum date, and the reader
 * stays open until Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Welteren.Database;
using Welteren.Utils.Common.ArrayHelpers;

namespace Rendario.Applications.SelveLix.Database
{
    public sealed class GrainSpectraFuser : IGrainSpectraFuser
    {
        private readonly IReadWriteContextManager _contextManager;
        private readonly IXrayIO _xrayIO;
        private readonly IFileSystem _filesystem;
        private readonly DateTime _measurementDateTime;

        public GrainSpectraFuser(IReadWriteContextManager readWriteContextManager, Func<IXrayIO> xrayIOFactory, IFileSystem filesystem)
        {
            _contextManager = readWriteContextManager;
            _filesystem = filesystem;
            // Both _contextManager and _filesystem must already be set, because initialisation
            // reads the filename and the modified date through them.
            _xrayIO = InitialiseXrayIoFromContextFactory(xrayIOFactory, out _measurementDateTime);
        }

        private IXrayIO InitialiseXrayIoFromContextFactory(Func<IXrayIO> xrayIOFactory, out DateTime measurementDateTime)
        {
            var xrayFilename = _contextManager.GetXrayFilenameForDbConnection();
            var io = xrayIOFactory.Invoke();
            if (!io.OpenForReading(xrayFilename))
            {
                // Construction fails outright when the file cannot be opened, so no instance ever
                // holds an unopened reader.
                throw new NotSupportedException("Unable to open xray filename " + xrayFilename);
            }
            measurementDateTime = _filesystem.GetLastModifiedDate(xrayFilename);
            return io;
        }

        public IEnumerable<ReadWriteContextManager.GlobalXrayPosition> FindXraysInsideGrain(Grain grain)
        {
            // Rectangle takes a width and height, so MinX 10 and MaxX 25 give a width of 15.
            var bounds = new Rectangle(grain.RegionBounds_MinX, grain.RegionBounds_MinY,
                grain.RegionBounds_MaxX - grain.RegionBounds_MinX,
                grain.RegionBounds_MaxY - grain.RegionBounds_MinY);

            // The rectangle is only a coarse pre-filter; IsPointInGrain below does the exact test
            // for each position.
            var xraysInside = _contextManager.FindXraysInsideRectangle(bounds, true, false);
            // This is an iterator, so the query runs only when the result is enumerated.
            foreach (var xray in xraysInside)
            {
                if (grain.IsPointInGrain(xray.GlobalPositionX, xray.GlobalPositionY))
                {
                    yield return xray;
                }
            }
        }

        public EmsSpectrum SumSpectraFromGrains(Guid grainId, Guid particleId, IEnumerable<ReadWriteContextManager.GlobalXrayPosition> measuredXrayLocations)
        {
            long[] fusedSpectrum = null;
            double sumLiveTime = 0;
            double sumRealTime = 0;
            // Ordering by RawSpectrumId makes the file reads go in id order; the sum itself does
            // not depend on order.
            foreach (var measuredXrayLocation in measuredXrayLocations.OrderBy(m => m.RawSpectrumId))
            {
                // Short acquisitions add neither counts nor times.
                if (measuredXrayLocation.WasLongAcquistion)
                {
                    var spectrum = _xrayIO.GetSpectrumAsLong((uint)measuredXrayLocation.RawSpectrumId, null);
                    sumLiveTime += measuredXrayLocation.LiveTime;
                    sumRealTime += measuredXrayLocation.RealTime;

                    if (fusedSpectrum == null)
                    {
                        // The first array read is kept as the running total that ElementWiseAdd
                        // then updates with each later spectrum.
                        fusedSpectrum = spectrum;
                    }
                    else
                    {
                        fusedSpectrum.ElementWiseAdd(spectrum);
                    }
                }
            }

            // Returns null when no long-acquisition spectrum was found, which includes a grain
            // with no positions; the detector model id fills both RtDet and EdsDetectorValue, and
            // the angle is derived from the SEM type.
            return fusedSpectrum == null ? null : new EmsSpectrum(fusedSpectrum, _xrayIO.ZeroPeakChannelOffset,
                _xrayIO.ChannelEnergyKeV, _xrayIO.BeamVoltageKeV, sumLiveTime, sumRealTime, null, $@"Grain:{grainId}",
                _xrayIO.MnFwHmKv, _xrayIO.ZeroPeakEnergyOffsetKv())
            {
                RtDet = _xrayIO.XrayDetectorModelID,
                EdsDetectorValue = _xrayIO.XrayDetectorModelID,
                DetectorAngle =
                EdsGeometry.GetXrayDetectorAngleBackup(_xrayIO.SemType),
                Date = _measurementDateTime,
                AcquisitionSystem = _xrayIO.SemType,
                GrainGuid = grainId,
                ParticleGuid = particleId
            };
        }

        public EmsSpectrum FuseGrainSpectra(Grain grain)
        {
            // The background grain yields null without any position query.
            if (grain.Id == Grain.BackgroundGrainId)
            {
                return null;
            }

            var measuredXrayLocations = FindXraysInsideGrain(grain);
            return SumSpectraFromGrains(grain.Id, grain.ParticleId, measuredXrayLocations);
        }

        public void Dispose()
        {
            _xrayIO?.Dispose();
        }
    }
}
