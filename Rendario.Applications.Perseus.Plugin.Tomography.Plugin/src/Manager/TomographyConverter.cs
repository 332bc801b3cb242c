/*
 * Static helpers that map imported values into the types used by batch-position parameters: stage
 * coordinates with a tilt converted to radians, operating modes to instrument modes, and template
 * area kinds to area types.
 */
using System;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public static class TomographyConverter
    {
        public static Position ConvertPosition(
            double stagePositionX,
            double stagePositionY,
            double? stagePositionZ = null,
            double? tiltAxisAngleInDegrees = null)
        {
            // Tilt is multiplied as a nullable, so a missing angle stays null rather than becoming
            // 0; for example, 90 degrees gives 90 * π / 180 ≈ 1.5708 radians.
            return new Position(
                stagePositionX,
                stagePositionY,
                stagePositionZ,
                null,
                tiltAxisAngleInDegrees * Math.PI / 180,
                null);
        }

        public static InstrumentMode ConvertInstrumentMode(OperatingMode operatingMode)
        {
            switch (operatingMode)
            {
                case OperatingMode.Tem:
                    return InstrumentMode.Tem;
                case OperatingMode.Eftem:
                    return InstrumentMode.Eftem;
                case OperatingMode.Stem:
                    return InstrumentMode.Stem;
                // Any operating mode other than these three throws, so a new enum member needs a
                // case added here.
                default:
                    throw new ArgumentOutOfRangeException(nameof(operatingMode), operatingMode, null);
            }
        }

        public static TemplateAreaType ConvertAreaType(TemplateAreaTypeCommon templateAreaType)
        {
            switch (templateAreaType)
            {
                case TemplateAreaTypeCommon.T_TrackingArea:
                    return TemplateAreaType.TrackingArea;
                case TemplateAreaTypeCommon.T_ExposureArea:
                    return TemplateAreaType.ExposureArea;
                case TemplateAreaTypeCommon.T_FocusArea:
                    return TemplateAreaType.FocusArea;
                case TemplateAreaTypeCommon.T_ConditionArea:
                    return TemplateAreaType.ConditionArea;
                // An unmapped template area kind throws instead of falling back to a default type.
                default:
                    throw new ArgumentOutOfRangeException(nameof(templateAreaType), templateAreaType, null);
            }
        }
    }
}
