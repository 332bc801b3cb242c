/*
 * Maps a gRPC BatchPosition message onto the plugin's BatchPositionParameters. Scalar fields are
 * copied as they are. Enums go through switch helpers that throw for any value they do not list.
 * Each template area message becomes a new parameters object, left at its defaults when the
 * message is null. Additional exposure areas are appended one by one to a fresh list, so the
 * result never shares that collection with the message.
 */
using System;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports;
using Google.Protobuf.Collections;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin;

public class BatchParametersConverter
{
    public BatchPositionParameters ConvertToBatchPositionParameters(Maps.Grpc.Common.BatchPosition grpcBatchPosition)
    {
        // Status, mode and the four template area conversions all run inside this initializer. An
        // unlisted enum value in any of them throws before an object is returned.
        var batchParameters = new BatchPositionParameters
        {
            Name = grpcBatchPosition.Name,
            Comment = grpcBatchPosition.Comment,
            Defocus = grpcBatchPosition.Defocus,
            StagePositionX = grpcBatchPosition.StagePositionX,
            StagePositionY = grpcBatchPosition.StagePositionY,
            StagePositionZ = grpcBatchPosition.StagePositionZ,
            StagePositionA = grpcBatchPosition.StagePositionA,
            BatchPositionStatus = ConvertBatchPositionStatus(grpcBatchPosition.BatchPositionStatus),
            OperatingMode = ConvertOperatingMode(grpcBatchPosition.OperatingMode),
            TiltAxisAngleInDegrees = grpcBatchPosition.TiltAxisAngleInDegrees,
            ExposureTemplateAreaParameters = ConvertTemplateAreaParameters(grpcBatchPosition.ExposureTemplateAreaParameters),
            TrackingTemplateAreaParameters = ConvertTemplateAreaParameters(grpcBatchPosition.TrackingTemplateAreaParameters),
            FocusTemplateAreaParameters = ConvertTemplateAreaParameters(grpcBatchPosition.FocusTemplateAreaParameters),
            ConditionTemplateAreaParameters = ConvertTemplateAreaParameters(grpcBatchPosition.ConditionTemplateAreaParameters),
            LowDoseEnabled = grpcBatchPosition.LowDoseEnabled,
            UsePhasePlate = grpcBatchPosition.UsePhasePlate,
            OverviewImageName = grpcBatchPosition.OverviewImageName,
            AdditionalExposureTemplateAreas = []
        };

        // The repeated field is checked for null before iterating. When it is null, the result
        // keeps its empty list rather than null.
        if (grpcBatchPosition.AdditionalExposureTemplateAreas != null)
        {   
            foreach (var templateAreaParameters in grpcBatchPosition.AdditionalExposureTemplateAreas)
            {
                batchParameters.AdditionalExposureTemplateAreas.Add(ConvertAdditionalExposureTemplateAreaParameters(templateAreaParameters));
            }
        }

        return batchParameters;
    }

    /// <summary>
    /// One-to-one mapping by name. Any value outside the five named members, such as an
    /// unrecognised number, reaches the default arm and throws ArgumentOutOfRangeException.
    /// </summary>
    private BatchPositionStatus ConvertBatchPositionStatus(Maps.Grpc.Common.BatchPositionStatus batchPositionStatus)
    {
        return batchPositionStatus switch
        {
            Maps.Grpc.Common.BatchPositionStatus.NotSpecified => BatchPositionStatus.NotSpecified,
            Maps.Grpc.Common.BatchPositionStatus.Initialized => BatchPositionStatus.Initialized,
            Maps.Grpc.Common.BatchPositionStatus.Refined => BatchPositionStatus.Refined,
            Maps.Grpc.Common.BatchPositionStatus.Failed => BatchPositionStatus.Failed,
            Maps.Grpc.Common.BatchPositionStatus.Acquired => BatchPositionStatus.Acquired,
            _ => throw new ArgumentOutOfRangeException(nameof(batchPositionStatus), batchPositionStatus, null)
        };
    }

    /// <summary>
    /// Only Tem, Eftem and Stem are mapped. Any other value throws, which aborts the whole batch
    /// conversion.
    /// </summary>
    private OperatingMode ConvertOperatingMode(Maps.Grpc.Common.OperatingMode grpcOperatingMode)
    {
        return grpcOperatingMode switch
        {
            Maps.Grpc.Common.OperatingMode.Tem => OperatingMode.Tem,
            Maps.Grpc.Common.OperatingMode.Eftem => OperatingMode.Eftem,
            Maps.Grpc.Common.OperatingMode.Stem => OperatingMode.Stem,
            _ => throw new ArgumentOutOfRangeException(nameof(grpcOperatingMode), grpcOperatingMode, null)
        };
    }

    /// <summary>
    /// Unlike ConvertTemplateAreaParameters, this sets no area type. A null element gives an empty
    /// ExposureTemplateAreaParameters rather than being skipped, so the output list has one entry
    /// per input element.
    /// </summary>
    private ExposureTemplateAreaParameters ConvertAdditionalExposureTemplateAreaParameters(Maps.Grpc.Common.ExposureTemplateAreaParameters grpcExposureTemplateAreaParameters)
    {
        var exposureTemplateAreaParameters = new ExposureTemplateAreaParameters();
        if (grpcExposureTemplateAreaParameters != null)
        {
            exposureTemplateAreaParameters.PositionX = grpcExposureTemplateAreaParameters.PositionX;
            exposureTemplateAreaParameters.PositionY = grpcExposureTemplateAreaParameters.PositionY;
            exposureTemplateAreaParameters.Name = grpcExposureTemplateAreaParameters.Name;
            exposureTemplateAreaParameters.Comment = grpcExposureTemplateAreaParameters.Comment;
            exposureTemplateAreaParameters.Defocus = grpcExposureTemplateAreaParameters.Defocus;
        }

        return exposureTemplateAreaParameters;
    }

    /// <summary>
    /// Null input gives a default-constructed TemplateAreaParameters, so none of the four template
    /// area properties set by the caller is null.
    /// </summary>
    private TemplateAreaParameters ConvertTemplateAreaParameters(Maps.Grpc.Common.TemplateAreaParameters? grpcTemplateAreaParameters)
    {
        var templateAreaParameters = new TemplateAreaParameters();
        if (grpcTemplateAreaParameters != null)
        {
            templateAreaParameters.PositionX = grpcTemplateAreaParameters.PositionX;
            templateAreaParameters.PositionY = grpcTemplateAreaParameters.PositionY;
            templateAreaParameters.TemplateAreaType = ConvertTemplateAreaType(grpcTemplateAreaParameters.TemplateAreaType);
        }

        return templateAreaParameters;
    }

    /// <summary>
    /// Maps each gRPC area type to its T_-prefixed common value; any other value throws.
    /// </summary>
    private TemplateAreaTypeCommon ConvertTemplateAreaType(Maps.Grpc.Common.TemplateAreaType grpcTemplateAreaType)
    {
        return grpcTemplateAreaType switch
        {
            Maps.Grpc.Common.TemplateAreaType.TrackingArea => TemplateAreaTypeCommon.T_TrackingArea,
            Maps.Grpc.Common.TemplateAreaType.ExposureArea => TemplateAreaTypeCommon.T_ExposureArea,
            Maps.Grpc.Common.TemplateAreaType.FocusArea => TemplateAreaTypeCommon.T_FocusArea,
            Maps.Grpc.Common.TemplateAreaType.ConditionArea => TemplateAreaTypeCommon.T_ConditionArea,
            _ => throw new ArgumentOutOfRangeException(nameof(grpcTemplateAreaType), grpcTemplateAreaType, null)
        };
    }
}
