/*
 * Builds gRPC SiteOfInterest messages from annotation layers. For each layer, the aligned Maps
 * point from RecalculateAlignedPositionForLayer is converted to tomography stage coordinates with
 * the site-of-interest preset for the current instrument mode. The result is packaged with the
 * layer's name, id, color and Z.
 */
namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
    using System.Collections.Generic;
    using System.Windows;
    using Maps.Grpc.Common;
    using Maps.Plugins.Interfaces;
    using Rendario.Applications.Perseus.Base.Types;
    using Manager;

    public class SitesOfInterestConverter
    {
        public SitesOfInterestConverter(IMapsTomographyPositionConverter mapsTomographyPositionConverter, ITomographyConfiguration configuration)
        {
            this.mapsTomographyPositionConverter = mapsTomographyPositionConverter;
            this.configuration = configuration;
        }

        /// <summary>
        /// Output keeps the input order, but layers whose aligned position is null are skipped, so
        /// the list can be shorter than the input.
        /// </summary>
        public List<SiteOfInterest> ConvertToGrpcSitesOfInterest(List<IAnnotationLayer> annotationParameters,
                                                                 Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction.InstrumentMode instrumentMode,
                                                                 Point beamShift)
        {
            var outputList = new List<SiteOfInterest>();

            foreach (var annotationParam in annotationParameters)
            {
                var annotationPosition = mapsTomographyPositionConverter.RecalculateAlignedPositionForLayer(annotationParam);
                if (annotationPosition.HasValue)
                {
                    // STEM mode uses the STEM site-of-interest preset, and every other mode uses
                    // the general one.
                    var preset = instrumentMode == Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction.InstrumentMode.Stem
                                     ? configuration.StemSiteOfInterestPreset
                                     : configuration.SiteOfInterestPreset;
                    // The position is built from X and Y only, so the converter sees just the
                    // aligned planar point.
                    var transformedPosition = mapsTomographyPositionConverter.ConvertMapsPositionToTomographyPosition(new Position(annotationPosition.Value.X, annotationPosition.Value.Y), preset, instrumentMode, beamShift);

                    var mapsAnnotation = new SiteOfInterest()
                                         {
                                             Name = annotationParam.DisplayName,
                                             StagePositionX = transformedPosition.X,
                                             StagePositionY = transformedPosition.Y,
                                             StagePositionZ = annotationParam.StagePosition.Z?.Meters
                                         };
                    mapsAnnotation.Guid = annotationParam.Guid.ToString();
                    // ToArgb packs the annotation color into one integer for the message.
                    mapsAnnotation.ColorArgb = annotationParam.Color.ToArgb();
                    outputList.Add(mapsAnnotation);
                }
            }

            return outputList;
        }

        private readonly IMapsTomographyPositionConverter mapsTomographyPositionConverter;
        private readonly ITomographyConfiguration configuration;
    }
}
