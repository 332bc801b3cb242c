/*
 * Turns lamella annotation layers, each paired with its site parameters, into gRPC LamellaSite
 * messages. Layers without stage X or Y are skipped, as are those for which the position converter
 * returns no aligned position. The rest get stage X/Y converted with a preset chosen by instrument
 * mode and beam shift. The milling angle comes from the lamella position's tilt adjusted by the
 * sample tilt when that is present, otherwise from the stored milling angle.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;
using Maps.Grpc.Common;
using Maps.Plugins.Interfaces;
using Plugin.Cryo.Manager;
using ELamellaStatus = Plugin.Cryo.AutoTemBridge.Interfaces.ELamellaStatus;
using LamellaStatus = Maps.Grpc.Common.LamellaStatus;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin;

public class LamellaSitesConverter
{
    private readonly IMapsTomographyPositionConverter mapsTomographyPositionConverter;
    private readonly ITomographyConfiguration configuration;

    public LamellaSitesConverter(IMapsTomographyPositionConverter mapsTomographyPositionConverter, ITomographyConfiguration configuration)
    {
        this.mapsTomographyPositionConverter = mapsTomographyPositionConverter;
        this.configuration = configuration;
    }

    public List<LamellaSite> ConvertToGrpcLamellaSites(List<(IAnnotationLayer, SiteParameters)> lamellae, InstrumentMode instrumentMode, System.Windows.Point beamShift,
        Angle sampleTilt)
    {
        var list = new List<LamellaSite>();
        foreach (var (areaOfInterest, siteParameters) in lamellae)
        {
            // The layer's own X and Y must both be set, even though the output X/Y come from the
            // converted position. A layer missing either is dropped without error.
            if ((areaOfInterest.StagePosition.X != null) && (areaOfInterest.StagePosition.Y != null))
            {
                var calibratedPosition = mapsTomographyPositionConverter.RecalculateAlignedPositionForLayer(areaOfInterest);
                if (calibratedPosition == null)
                {
                    continue;
                }

                var mapsPosition = new Base.Types.Position(calibratedPosition.Value.X, calibratedPosition.Value.Y);

                // STEM picks the STEM lamella preset; every other mode uses the general one.
                var presetType = instrumentMode == InstrumentMode.STEM ? configuration.StemLamellaSitePreset : configuration.LamellaSitePreset;
                var stagePosition = mapsTomographyPositionConverter.ConvertMapsPositionToTomographyPosition(mapsPosition, presetType, instrumentMode, beamShift);

                var lamellaSite = new LamellaSite()
                {
                    Name = areaOfInterest.DisplayName,
                    StagePositionX = stagePosition.X,
                    StagePositionY = stagePosition.Y,
                    StagePositionZ = areaOfInterest.StagePosition.Z?.Meters,
                    LamellaStatus = ConvertLamellaStatus(siteParameters.LamellaStatus),
                    Guid = areaOfInterest.Guid.ToString(),
                    ColorArgb = areaOfInterest.Color.ToArgb()
                };

                if (siteParameters.LamellaPosition.AT != null)
                {
                    // Computed in degrees, then converted. For example, a lamella tilt of 10° and
                    // a sample tilt of 20° give 10 + 38 - 20 = 28°, about 0.489 rad. This branch
                    // takes precedence over a stored MillingAngle.
                    lamellaSite.MillingAngle = (siteParameters.LamellaPosition.AT.Value.Degrees + 38 - sampleTilt.Degrees).ToRadians();
                }
                else if (siteParameters.MillingAngle != null)
                {
                    // Used only when the lamella position has no tilt. When both are null,
                    // MillingAngle stays unset.
                    lamellaSite.MillingAngle = siteParameters.MillingAngle.Value.Radians;
                }

                list.Add(lamellaSite);
            }
        }

        return list;
    }
    
    /// <summary>
    /// Any status outside the five listed throws ArgumentException. Called from the loop above,
    /// that exception escapes and no list is returned.
    /// </summary>
    public LamellaStatus ConvertLamellaStatus(ELamellaStatus elamellaStatus)
    {
        return elamellaStatus switch
        {
            ELamellaStatus.ToDo => LamellaStatus.ToDo,
            ELamellaStatus.InProgress => LamellaStatus.InProgress,
            ELamellaStatus.Completed => LamellaStatus.Completed,
            ELamellaStatus.Failure => LamellaStatus.Failure,
            ELamellaStatus.Excluded => LamellaStatus.Excluded,
            _ => throw new ArgumentException()
        };
    }
}
