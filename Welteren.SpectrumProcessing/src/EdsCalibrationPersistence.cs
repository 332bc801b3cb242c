/*
 * Stores and restores a tileset's EDS detector calibration through an IXRayDbContext. Saving
 * flattens the peak-position alignments into one calibration row, writes the peak-spread curve fit
 * as a second row, and adds one metadata row per best peak. Loading reads those rows back,
 * regroups the flattened doubles in fours, and rebuilds the spread model through CurveFitFactory.
 * The save and load paths share one layout: min energy, max energy, offset, gain, in that order.
 * The tileset's calibration-run flag is written and read separately from these rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.BasicTypes.EdsCalibration;
using Welteren.BasicTypes.Models.EdsCalibration;
using Welteren.Report.Types.StronglyTypedInteger;
using Welteren.SpectrumProcessing.PeakAlignment;
using Welteren.SpectrumProcessing.Types;
using Nano.Math.CurveFitting;

namespace Welteren.SpectrumProcessing
{
    public static class EdsCalibrationPersistence
    {
        /// <summary>
        /// Looks up the tileset by id, sets its calibration-run flag and commits at once,
        /// independently of any calibration rows.
        /// </summary>
        public static void UpdateCalibrationStatus(IXRayDbContext destinationContext, Guid tilesetId,
            bool isEdsCalibrationRun)
        {
            var tileset = destinationContext.TileSets.FirstOrDefault(t => t.Id == tilesetId);
            tileset.IsEdsCalibrationRun = isEdsCalibrationRun;

            destinationContext.SaveChanges();
        }

        /// <summary>
        /// Returns false without writing when the calibration is null, or when rows exist and
        /// overwrite is not forced. Otherwise it returns true after the final SaveChanges.
        /// </summary>
        public static bool SaveCalibrationToDatabase(IXRayDbContext destinationContext, Guid tilesetId,
            IEdsDetectorCalibration edsDetectorCalibration, bool forceOverwriteIfPresent)
        {
            if (edsDetectorCalibration == null) return false;

            // This reads the calibration rows for this tileset. So if a calibration exists for
            // it, saving needs forceOverwriteIfPresent, and an overwrite then clears that
            // tileset's calibration.
            var existingCalibrations = destinationContext.EdsCalibrationList
                .Where(e => e.TileSet_Id == tilesetId).ToArray();
            if (existingCalibrations.Any())
            {
                // No merging, this is a clean cut now, since we are now saving the full curve.
                if (!forceOverwriteIfPresent) return false;
                // Both the calibration rows and the tileset's metadata rows are removed, so no
                // metadata from the old calibration remains next to the new one.
                for (var i = 0; i < existingCalibrations.Length; i++)
                    destinationContext.EdsCalibrationList.Remove(existingCalibrations[i]);

                foreach (var existingMetadata in destinationContext.EdsCalibrationMetadataList.Where(e =>
                             e.TileSet_Id == tilesetId)) destinationContext.EdsCalibrationMetadataList.Remove(existingMetadata);

                // The removal is committed here, before the new rows are added, so deletion and
                // insertion happen in two separate saves.
                destinationContext.SaveChanges();
            }

            var multiPeakAlignment = edsDetectorCalibration.PeakPositionModel;
            // Each alignment adds four doubles in the order that LoadPeakPositionAlignment reads
            // back. For example, ranges 0–5 keV (offset 0.01, gain 1.002) and 5–20 keV (offset
            // 0.02, gain 0.998) give [0, 5, 0.01, 1.002, 5, 20, 0.02, 0.998].
            var flattenedCoefficients = new List<double>();
            foreach (var peakPositionAlignment in multiPeakAlignment.Alignments)
            {
                flattenedCoefficients.Add(peakPositionAlignment.MinimumApplicableEnergy.Value);
                flattenedCoefficients.Add(peakPositionAlignment.MaximumApplicableEnergy.Value);
                flattenedCoefficients.Add(peakPositionAlignment.Offset);
                flattenedCoefficients.Add(peakPositionAlignment.Gain);
            }

            // The "PolynomialCurveFit" tag is the exact string LoadPeakPositionAlignment requires.
            // X and Y are left null because the flattened array holds everything.
            var peakPositionCoefficientModel = new EdsCalibrationModel(tilesetId,
                EdsCalibrationModel.EdsCalibrations.PeakPosition,
                flattenedCoefficients.ToArray(), null, null, "PolynomialCurveFit");

            var peakSpreadModel = edsDetectorCalibration.PeakSpreadModel;
            // The spread row keeps the fit's coefficients, sample X/Y values and ModelDescription.
            // LoadPeakSpreadModel hands ModelDescription back to CurveFitFactory as the model
            // type.
            var peakSpreadCoefficientModel = new EdsCalibrationModel(tilesetId,
                EdsCalibrationModel.EdsCalibrations.PeakSpread,
                peakSpreadModel.PeakSpreadCoefficients.Coefficients,
                peakSpreadModel.PeakSpreadCoefficients.X,
                peakSpreadModel.PeakSpreadCoefficients.Y,
                peakSpreadModel.PeakSpreadCoefficients.ModelDescription);

            destinationContext.EdsCalibrationList.Add(peakPositionCoefficientModel);
            destinationContext.EdsCalibrationList.Add(peakSpreadCoefficientModel);
            // The metadata rows are added to the same context before the single SaveChanges below,
            // so they commit together with both calibration rows.
            SaveCalibrationMetadataToDatabase(destinationContext, tilesetId, edsDetectorCalibration.EdsCalibrationMetadata);
            destinationContext.SaveChanges();
            return true;
        }

        private static void SaveCalibrationMetadataToDatabase(IXRayDbContext destinationContext, Guid tilesetId,
            IEdsCalibrationMetadata edsCalibrationMetadata)
        {
            // Nothing is added when the metadata is null or has no best peaks. For each best peak,
            // the three deviations are looked up by the same key. A missing entry leaves
            // TryGetValue's default value for its type.
            if (edsCalibrationMetadata != null)
                if (edsCalibrationMetadata.BestPeaksAcrossAllMinerals.Count > 0)
                    foreach (var kvp in edsCalibrationMetadata.BestPeaksAcrossAllMinerals)
                    {
                        edsCalibrationMetadata.ObservedElementDeviationBeforeCalibration.TryGetValue(kvp.Key,
                            out var deviationBeforeCalibration);
                        edsCalibrationMetadata.ObservedElementDeviationsDuringGlobalEstimation.TryGetValue(kvp.Key,
                            out var globalDeviation);
                        edsCalibrationMetadata.ObservedElementDeviationsDuringLocalRefinement.TryGetValue(kvp.Key,
                            out var localDeviation);
                        destinationContext.EdsCalibrationMetadataList.Add(new EdsCalibrationMetadataModel(tilesetId, kvp.Key, kvp.Value,
                            deviationBeforeCalibration, globalDeviation, localDeviation));
                    }
        }

        /// <summary>
        /// Returns null only when the tileset does not exist. The flag and the presence of
        /// calibration rows are reported separately because UpdateCalibrationStatus sets the flag
        /// apart from the rows.
        /// </summary>
        public static SpectrumProcessing.Types.EdsCalibrationSummary FetchCalibrationStatus(IXRayDbContext context, Guid tilesetId)
        {
            var tileset = context.TileSets.FirstOrDefault(t => t.Id == tilesetId);
            if (tileset == null) return null;

            var hasCalibrationData = context.EdsCalibrationList.Any(eds => eds.TileSet_Id == tilesetId);
            return new SpectrumProcessing.Types.EdsCalibrationSummary(tilesetId, tileset.IsEdsCalibrationRun, hasCalibrationData);
        }

        public static IEdsDetectorCalibration LoadCalibrationFromDatabase(IXRayDbContext context, Guid tilesetId)
        {
            // This checks the whole calibration table, not just this tileset. A tileset without
            // rows is caught by the null checks below.
            var anyCalibrations = context.EdsCalibrationList.Any();
            if (!anyCalibrations) return null;

            var multiPeakAlignment = LoadPeakPositionAlignment(context, tilesetId);
            var edsSpectrumPeakSpreadModel = LoadPeakSpreadModel(context, tilesetId);
            var edsCalibrationMetadata = LoadMetadata(context, tilesetId);

            // Only the two models decide whether a calibration is returned; the metadata is passed
            // on unchecked.
            if (multiPeakAlignment == null || edsSpectrumPeakSpreadModel == null) return null;

            return new EdsDetectorCalibration(multiPeakAlignment, edsSpectrumPeakSpreadModel, edsCalibrationMetadata);
        }

        /// <summary>
        /// Every reference spectrum is loaded into memory before filtering by IsIdenticalTo, then
        /// keyed by atomic number. ToDictionary throws if two matching spectra share an atomic
        /// number.
        /// </summary>
        public static IDictionary<AtomicNumber, ISpectrum> FetchReferenceElements(IXRayDbContext destinationContext,
            ISemConfiguration semConfiguration)
            => destinationContext.ElementReferenceSpectra.ToList().Where(ers => ers.SystemConfig.IsIdenticalTo(semConfiguration))
                .ToList().ToDictionary(ers => StronglyTypedInteger<AtomicNumber>.Create(ers.AtomicNumber), ers => (ISpectrum)ers);

        private static IMultiPeakPositionAlignment LoadPeakPositionAlignment(IXRayDbContext context, Guid tilesetId)
        {
            // ToList moves the type filter into memory. When several peak-position rows exist,
            // LastOrDefault takes the last one in enumeration order.
            var peakPositionCoefficientModel = context.EdsCalibrationList
                .Where(eds => eds.TileSet_Id == tilesetId).ToList()
                .Where(eds => eds.CalibrationType == EdsCalibrationModel.EdsCalibrations.PeakPosition).LastOrDefault();

            if (peakPositionCoefficientModel == null) return null;

            // Rows tagged with any other model type yield null, which makes
            // LoadCalibrationFromDatabase return null.
            if (peakPositionCoefficientModel.ModelType != "PolynomialCurveFit") return null;

            var coefficients = peakPositionCoefficientModel.ModelCoefficients;
            // The length must be a whole number of four-value groups. Eight values give two
            // alignments, six give null, and an empty array passes and yields an alignment list
            // with no ranges.
            if (coefficients == null || coefficients.Length % 4 != 0) return null;

            var alignments = new List<IRangeLimitedPeakAlignment>();
            for (var i = 0; i < coefficients.Length; i += 4)
            {
                // The offsets i to i+3 mirror the order written in SaveCalibrationToDatabase.
                var minEnergy = coefficients[i];
                var maxEnergy = coefficients[i + 1];
                var offset = coefficients[i + 2];
                var gain = coefficients[i + 3];

                var alignment = new RangeLimitedPeakAlignment(
                    StronglyTypedDouble<VoltageKv>.Create(minEnergy),
                    StronglyTypedDouble<VoltageKv>.Create(maxEnergy),
                    offset,
                    gain);

                alignments.Add(alignment);
            }

            return new MultiPeakAlignment(alignments);
        }

        private static IEdsSpectrumPeakSpreadModel LoadPeakSpreadModel(IXRayDbContext context, Guid tilesetId)
        {
            var peakSpreadModelData = context.EdsCalibrationList
                .Where(eds => eds.TileSet_Id == tilesetId).ToList()
                .Where(eds => eds.CalibrationType == EdsCalibrationModel.EdsCalibrations.PeakSpread).LastOrDefault();

            if (peakSpreadModelData == null) return null;

            // The stored ModelDescription selects the fit type. Coefficients and the X/Y samples
            // are passed back exactly as saved.
            var curveFitModel = CurveFitFactory.CreateModel(
                peakSpreadModelData.ModelType,
                peakSpreadModelData.ModelCoefficients,
                peakSpreadModelData.ModelXValues,
                peakSpreadModelData.ModelYValues);

            // A null from the factory propagates up, so the whole calibration load returns null.
            if (curveFitModel == null) return null;

            return new PolynomialPeakSpreadModel(curveFitModel);
        }

        private static IEdsCalibrationMetadata LoadMetadata(IXRayDbContext context, Guid tilesetId)
        {
            var metadataRows = context.EdsCalibrationMetadataList
                .Where(eds => eds.TileSet_Id == tilesetId)
                .ToList();

            // All four dictionaries are keyed by EnergyPeak. ToDictionary throws if two of the
            // tileset's rows share an EnergyPeak, and no rows give four empty dictionaries.
            var bestPeaksAcrossAllMinerals = metadataRows
                .ToDictionary(kvp => kvp.EnergyPeak, kvp => kvp.EnergyPeakLocationAsString);

            var observedElementDeviationsDuringGlobalEstimation = metadataRows.
                ToDictionary(kvp => kvp.EnergyPeak, kvp => kvp.ObservedElementDeviationsDuringGlobalEstimation);

            var observedElementDeviationsDuringLocalRefinement = metadataRows.
                ToDictionary(kvp => kvp.EnergyPeak, kvp => kvp.ObservedElementDeviationsDuringLocalRefinement);

            var observedElementDeviationBeforeCalibration = metadataRows.
                ToDictionary(kvp => kvp.EnergyPeak, kvp => kvp.ObservedElementDeviationBeforeCalibration);

            // mnFwhm stays null when the tileset is missing or its MnFWHMKeV is null. Otherwise
            // the value is cast to double and wrapped as a VoltageKv.
            VoltageKv mnFwhm = null;
            var tileSets = context.TileSets.FirstOrDefault(ts => ts.Id == tilesetId);
            if (tileSets != null)
            {
                if (tileSets.MnFWHMKeV != null)    
                    mnFwhm = StronglyTypedDouble<VoltageKv>.Create((double)tileSets.MnFWHMKeV);
            }

            return new EdsCalibrationMetadata(
                bestPeaksAcrossAllMinerals,
                observedElementDeviationsDuringGlobalEstimation,
                observedElementDeviationsDuringLocalRefinement,
                observedElementDeviationBeforeCalibration,
                mnFwhm
            );
        }
    }
}
