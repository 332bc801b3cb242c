/*
 * Runs a BSE calibration before tile acquisition. It drives the stage to each standard location,
 * images a small patch there and averages the patch's grey level into a measured value. Each
 * measurement is matched by case-insensitive name to a reference calibration in the tile set's
 * measurement database and stored as a fresh set of calibration entries. The measurements are also
 * collected into a curve of reference against measured percentages, which the calibration service
 * computes for the tile set. ForTileSet decides whether Execute applies to a tile set. Execute's
 * finally block drives the stage back to where it started and deletes the last image file if it
 * exists, even after failure or early return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.BseCalibration;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Welteren.Utils.Common;
using SystemInterface.IO;
using TimeSpan = System.TimeSpan;

namespace Maps.Mineralogy.Plugin.Common.SemInterop
{
    public class BseCalibrationAutoFunction : ExternalAutoFunction
    {
        #region Private Fields
        private readonly ILayersManagerService layersManagerService;
        private readonly IMineralogyLayerDataService mineralogyLayerDataService;
        private readonly IBseCalibrationService bseCalibrationService;
        private readonly IStandardsService standardsService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IStandardPositioningService standardPositioningService;
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IXRayDbContextFactoryFactory xrayDbContextFactoryFactory;
        private readonly IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService;
        private readonly IFile fileWrap;
        #endregion

        #region Public Properties
        /// <summary>
        /// Fixed identifier, so this auto function is known as the same one on every run; each read
        /// builds a new Guid but always with the same value.
        /// </summary>
        public override Guid Id
        {
            get
            {
                return new Guid("482FA9C4-DF88-424E-A630-1420F60F6EE3");
            }
        }

        public override AutoFunctionFrequency AutoFunctionFrequency => AutoFunctionFrequency.BeforeTileAcquisition;

        #endregion

        #region Constructor
        public BseCalibrationAutoFunction(IXRayDbContextFactoryFactory xrayDbContextFactoryFactory,
            IMineralogyTileSetDataLocationService mineralogyTileSetDataLocationService,
            IMineralogyLoggingService mineralogyLoggingService,
            ILayersManagerService layersManagerService,
            IMineralogyLayerDataService mineralogyLayerDataService,
            IStandardsService standardsService,
            IBseCalibrationService bseCalibrationService,
            IMineralogyPluginSettingsService mineralogyPluginSettingsService,
            IStandardPositioningService standardPositioningService,
            IFile fileWrap)
        {
            this.xrayDbContextFactoryFactory = xrayDbContextFactoryFactory;
            this.mineralogyTileSetDataLocationService = mineralogyTileSetDataLocationService;
            this.layersManagerService = layersManagerService;
            this.mineralogyLayerDataService = mineralogyLayerDataService;
            this.bseCalibrationService = bseCalibrationService;
            this.standardsService = standardsService;
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.standardPositioningService = standardPositioningService;
            this.fileWrap = fileWrap;
        }
        #endregion

        #region Public Methods
        public override void Execute(Guid tilesetId)
        {
            // Starts empty so the finally block has a path to check even when no image was taken;
            // each standard overwrites it, so only the last image path is left for deletion.
            var bseCalibrationStandardImage = "";
            // Captured before the try so the finally block can drive the stage back even after the
            // early return for missing standards.
            var originalPosition = this.standardPositioningService.GetCurrentStagePosition();
            try
            {
                var standards = this.standardsService.GetStandardLocations();
                // No standards means nothing to calibrate; the finally block still runs and
                // restores the stage position.
                if (standards == null || standards.Locations.Count == 0)
                {
                    return;
                }

                var dbFactory = this.xrayDbContextFactoryFactory.CreateFactoryForEmptyMeasurementDb(
                    this.mineralogyTileSetDataLocationService.GetDataLocationForTileLayer(tilesetId));
                // The schema is brought up to date before connecting, so the calibration tables
                // read and written below exist in the expected form.
                dbFactory.MigrateToLatest();
                
                using (var db = dbFactory.Connect(DbConnectMode.Normal))
                {
                    // Loaded once into memory, so each standard's reference lookup in the loop is
                    // an in-memory search rather than a query.
                    var referenceCalibrations = db.BseCalibrationList.ToList();

                    //Lets keep this constant. We always want 12x12 pixels => 144 pixels to get a solid read on the standard.
                    var pixelsXY = new Size(12, 12);
                    var dwellTime = TimeSpan.FromMilliseconds(1);
                    //This is not representative of the actual scan size.
                    var scanResolution = new Size(768, 512);
                    var scanCenter = new System.Windows.Point(0.5, 0.5);

                    var calibrationCurve = new List<BseCalibrationMapping>();

                    //Lets clear our existing BSE calibration measurements.
                    db.BseCalibrationMeasurementList.RemoveRange(db.BseCalibrationMeasurementList);
                    // The removal above and the additions below only take effect at SaveChanges,
                    // so an exception for any standard leaves the earlier measurements in the
                    // database.
                    foreach (var standard in standards.Locations)
                    {
                        var standardPosition = standard.GetAsPosition();
                        // The stage moves first; the image is taken wherever the drive leaves it.
                        this.CommonActions.DriveStage(standardPosition);

                        // Returns the path of an image file on disk, reused for every standard.
                        bseCalibrationStandardImage = this.CommonActions.AcquireReduceAreaImage(scanCenter, scanResolution, pixelsXY, dwellTime);
                        byte measuredBse;
                        // Disposing the Bitmap releases the lock GDI+ holds on the image file,
                        // which the delete in the finally block needs.
                        using (Bitmap bitmap = new Bitmap(bseCalibrationStandardImage))
                        {
                            measuredBse = this.CalculateBseValueFromImage(bitmap);
                        }

                        // Names are compared ignoring case; Single throws if no reference or more
                        // than one reference has this name, which aborts the run before
                        // SaveChanges.
                        var reference = referenceCalibrations.Single(r => r.Name.ToLower() == standard.StandardName.ToLower());

                        // Rescales the reference percentage to the 0 to 255 byte range, with any
                        // fraction dropped by the byte cast.
                        var convertedBseValue = (byte)((reference.CalibratedBsePercent / 100) * 255);
                        // Inverse of that scaling for the measured byte: 128 gives 128 / 255 *
                        // 100, about 50.2 percent.
                        var measuredBsePercent = (double)measuredBse / 255 * 100;
                        var bseMeasurement = BseCalibrationEntry.Create(measuredBse, convertedBseValue, reference, null);

                        //Add the new measurement for the standard we measured to our standard measurements:
                        db.BseCalibrationMeasurementList.Add(bseMeasurement);
                        this.mineralogyLoggingService.Info(
                            $"Standard {bseMeasurement.Reference.Name} Measured BSE: {bseMeasurement.MeasuredBse.As8Bit}, Calibrated BSE: {bseMeasurement.CalibratedBse.As8Bit}");

                        // Offset the measured value from the calibrated value when using simulated results.
                        if (this.mineralogyPluginSettingsService.Settings.UseSimulatedResults)
                        {
                            // Replaces the measurement with the reference plus 10 points, e.g. a
                            // 40 percent reference becomes 50, so simulated runs still give a
                            // curve that differs from the reference.
                            measuredBsePercent = reference.CalibratedBsePercent + 10;
                        }

                        // One point per standard: the reference percentage paired with the
                        // measured or simulated percentage.
                        calibrationCurve.Add(new BseCalibrationMapping(reference.CalibratedBsePercent, measuredBsePercent));
                    }

                    // Runs before SaveChanges, so if computing the curve throws, neither the
                    // cleared nor the new measurement rows are written.
                    this.bseCalibrationService.ComputeBseCalibrationCurve(tilesetId, calibrationCurve);

                    //Now that we have computed our calibration data we can save:
                    db.SaveChanges();
                }
            }
            finally
            {
                //Move our stage back to original location:
                this.CommonActions.DriveStage(originalPosition);

                //Delete our image:
                if (this.fileWrap.Exists(bseCalibrationStandardImage))
                {
                    this.fileWrap.Delete(bseCalibrationStandardImage);
                }
            }
        }

        public override bool ForTileSet(Guid tileSetId)
        {     
            // A layer that is not found, or is not a tile layer, is excluded.
            var tileLayer = this.layersManagerService.FindLayer(tileSetId) as ITileLayer;
            if (tileLayer != null)
            {
                var mineralogyParameters = this.mineralogyLayerDataService.GetOrCreateParameters(tileLayer);
                // All three must hold: EDS acquisition on, BSE search ranges enabled, and at least
                // one range defined.
                return mineralogyParameters.PerformEDSAcquisition         
                && mineralogyParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges  
                && mineralogyParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.Count > 0;
            }

            return false;
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Averages the green channel over every pixel and rounds up: 144 pixels summing to 14401
        /// give 100.007, returned as 101. For a grey pixel R, G and B are equal, so green stands
        /// for the grey level.
        /// </summary>
        private byte CalculateBseValueFromImage(Bitmap image)
        {
            double bseSum = 0.0;
            int pixelCount = image.Width * image.Height;
            for (int i = 0; i < image.Width; i++)
            {
                for (int j = 0; j < image.Height; j++)
                {
                    bseSum = bseSum + image.GetPixel(i, j).G;                   
                }
            }

            return (byte)Math.Ceiling(bseSum / pixelCount);       
        }
        #endregion
    }
}
