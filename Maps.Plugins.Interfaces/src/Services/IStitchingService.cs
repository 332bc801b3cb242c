/*
 * Stitches tile layers and reports on them. Readiness and stitchability checks can hand back a
 * reason string through an out parameter. A job can be queued for one layer, for a batch of layers
 * with a target directory, or from a parameter object that returns an IJob. Per-layer queries
 * expose registration counts, error margin, average shift and offset or correction values, with
 * Can… methods paired with the matching Get… methods. Events report completion and changes of
 * StitchingState.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;

namespace Maps.Plugins.Interfaces.Services;

public interface IStitchingService
{
    bool IsReadyForStitching(ITileLayer tileLayer);
    bool IsReadyForStitching(ITileLayer tileLayer, out string reasonNotReady);

    void InitiateManualStitching(ITileLayer tileLayer);
    event EventHandler<InitiateStitchingEventArgs> InitiateManualStitchingRequest;

    void QueueStitchJob(ITileLayer tileLayer);

    void QueueStitchAndAdjustAllJobs(IList<ITileLayer> tileLayers, string targetDirectory);

    IJob QueueStitchJob(QueueStitchJobParameters queueStitchJobParameters);

    bool CanBeStitched(ITileLayer tileLayer, out string reasonCantStitch);

    Angle GetScanRotationOffset(ITileLayer tileLayer);

    bool CanGetScanRotationOffset(ITileLayer tileLayer);

    double GetHfwCorrection(ITileLayer tileLayer);

    bool CanGetHfwCorrection(ITileLayer tileLayer);

    double GetMaxErrorMargin(ITileLayer tileLayer);

    int GetInvalidRegistrationCount(ITileLayer tileLayer);

    int GetValidRegistrationCount(ITileLayer tileLayer);

    double GetAverageRelativePositionDiffSize(ITileLayer tileLayer);

    bool Autostitch { get; }

    bool HasStitchingResults(ITileLayer tileLayer);

    IStitchingResult GetStitchingResult(ITileLayer tileLayer);

    event EventHandler<StitchingCompletedEventArgs> StitchingCompleted;

    event EventHandler<StitchingStateEventArgs> StitchingStateChanged;

    (Length, Length) GetAverageShift(ITileLayer tileLayer);
}

/// <summary>
/// Phases from Idle through Stitching, plus an Error value.
/// </summary>
public enum StitchingState
{
    Idle,
    Initializing,
    Registering,
    Optimizing,
    Stitching,
    Error
}
