/*
 * Keeps the most recently computed BSE calibration curve for each tileset and applies a curve to a
 * 16-bit image file through the OpenCV wrapper. GetLatestComputedCalibrationCurve returns null for
 * a tileset until ComputeBseCalibrationCurve has stored a curve for it, and callers pass that
 * curve to ApplyCurrentCalibration.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration;
    using Maps.Common.OpenCV;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using Nano.MathLib;
    using System;
    using System.Collections.Generic;
    using SystemInterface.IO;

    public class BseCalibrationService: IBseCalibrationService
    {
        private readonly IOpenCV openCvWrap;
        private readonly IFile fileWrap;

        /// <summary>
        /// Holds one entry per tileset. A newer computation replaces the older curve, so only the
        /// latest one is kept.
        /// </summary>
        private Dictionary<Guid, IBseCalibrationCurve> latestComputedCalibrationCurveDict = new Dictionary<Guid, IBseCalibrationCurve>();

        public BseCalibrationService(IOpenCV openCvWrap, IFile fileWrap)
        {
            this.openCvWrap = openCvWrap;
            this.fileWrap = fileWrap;
        }

        public void ComputeBseCalibrationCurve(Guid tilesetId, List<BseCalibrationMapping> bseCalibrationMappings)
        {
            // Null or empty mappings leave any stored curve for the tileset unchanged.
            if (bseCalibrationMappings == null || bseCalibrationMappings.Count == 0)
            {
                return;
            }

            IBseCalibrationCurve bseCalibrationCurve = BseCalibrationCurveFactory.ComputeCalibrationCurveFromBseCalibrationMappings(bseCalibrationMappings);
            if (! latestComputedCalibrationCurveDict.ContainsKey(tilesetId))
            {
                latestComputedCalibrationCurveDict.Add(tilesetId, bseCalibrationCurve);
            }
            else
            {
                latestComputedCalibrationCurveDict[tilesetId] = bseCalibrationCurve;
            }
        }

        public IBseCalibrationCurve GetLatestComputedCalibrationCurve(Guid tileSetId)
        {
            // An unknown tileset id, including any id when nothing has been stored, yields null
            // instead of throwing.
            if (latestComputedCalibrationCurveDict.Count == 0)
            {
                return null;
            }
            if (!latestComputedCalibrationCurveDict.ContainsKey(tileSetId))
            {
                return null;
            }
            return latestComputedCalibrationCurveDict[tileSetId];
        }

        public void ApplyCurrentCalibration(IBseCalibrationCurve bseCalibrationCurve, string sourceImagePath, string imageSaveLocation = null)
        {
            // Returns without doing anything when the curve is null, the path is empty or the
            // source file is missing. Otherwise the curve's GetCalibratedBse16Bit is passed as a
            // delegate to Adjust16bitImage together with the optional save location.
            if (bseCalibrationCurve == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(sourceImagePath))
            {
                return;
            }
            if (! fileWrap.Exists(sourceImagePath))
            {
                return;
            }
            openCvWrap.Adjust16bitImage(sourceImagePath, bseCalibrationCurve.GetCalibratedBse16Bit, imageSaveLocation);
        }

    }
}
