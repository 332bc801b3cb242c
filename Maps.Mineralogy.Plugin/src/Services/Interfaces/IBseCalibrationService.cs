/*
 * Computes a tile set's BSE calibration curve from a list of mappings and fetches the latest
 * computed curve. It also applies a curve to a source image file, where the save location is
 * optional and defaults to null.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration;
using Nano.MathLib;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IBseCalibrationService
    {
        void ComputeBseCalibrationCurve(Guid tilesetId, List<BseCalibrationMapping> bseCalibrationMappings);

        IBseCalibrationCurve GetLatestComputedCalibrationCurve(Guid tileSetId);

        void ApplyCurrentCalibration(IBseCalibrationCurve bseCalibrationCurve,
            string sourceImagePath,
            string imageSaveLocation = null);
    }
}
