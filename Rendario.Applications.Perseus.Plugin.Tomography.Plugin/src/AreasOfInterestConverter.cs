/*
 * Turns map annotation layers into gRPC AreaOfInterest messages. For each layer it asks the
 * position converter for an aligned map position and skips the layer when none comes back. It then
 * converts that position to stage X/Y, using a preset chosen by instrument mode and the given beam
 * shift. Z, tilt, size, rotation, identity, color and shape are copied straight from the layer.
 */
using System.Collections.Generic;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Grpc.Common;
using Maps.Plugins.Interfaces;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin;

public class AreasOfInterestConverter
{
    private readonly IMapsTomographyPositionConverter mapsTomographyPositionConverter;
    private readonly ITomographyConfiguration configuration;

    public AreasOfInterestConverter(IMapsTomographyPositionConverter mapsTomographyPositionConverter, ITomographyConfiguration configuration)
    {
        this.mapsTomographyPositionConverter = mapsTomographyPositionConverter;
        this.configuration = configuration;
    }

    public List<AreaOfInterest> ConvertToGrpcAreasOfInterest(List<IAnnotationLayer> annotationParameters, InstrumentMode instrumentMode, System.Windows.Point beamShift)
    {
        var list = new List<AreaOfInterest>();
        foreach (var areaOfInterest in annotationParameters)
        {
            var calibratedPosition = mapsTomographyPositionConverter.RecalculateAlignedPositionForLayer(areaOfInterest);
            // A null aligned position drops the layer silently, so the result can be shorter than
            // the input.
            if (calibratedPosition == null)
            {
                continue;
            }

            var mapsPosition = new Base.Types.Position(calibratedPosition.Value.X, calibratedPosition.Value.Y);

            // STEM uses the STEM preset; every other mode falls back to the general
            // area-of-interest preset.
            var presetType = instrumentMode == InstrumentMode.STEM ? configuration.StemAreaOfInterestPreset : configuration.AreaOfInterestPreset;
            var stagePosition = mapsTomographyPositionConverter.ConvertMapsPositionToTomographyPosition(mapsPosition, presetType, instrumentMode, beamShift);

            // X and Y come from the converted position, not the layer. Z and A stay null when the
            // layer's stage position lacks them.
            var areaOfInterestAsGrpc = new AreaOfInterest()
            {
                Name = areaOfInterest.DisplayName,
                StagePositionX = stagePosition.X,
                StagePositionY = stagePosition.Y,
                StagePositionZ = areaOfInterest.StagePosition.Z?.Meters,
                StagePositionA = areaOfInterest.StagePosition.AT?.Radians,
                Width = areaOfInterest.Width.Meters,
                Height = areaOfInterest.Height.Meters,
                Rotation = areaOfInterest.Rotation.Radians,
                Guid = areaOfInterest.Guid.ToString(),
                ColorArgb = areaOfInterest.Color.ToArgb(),
                IsEllipse = areaOfInterest.IsEllipse
            };

            list.Add(areaOfInterestAsGrpc);
        }

        return list;
    }
}
