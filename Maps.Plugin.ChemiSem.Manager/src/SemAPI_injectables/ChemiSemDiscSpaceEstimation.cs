/*
 * Keeps a record per tile layer of raw-data and map size estimates, and returns their sum as the
 * layer's disk space need. An entry is created or updated when EdsSpaceEstimateProvider raises
 * either estimate event, and each update raises DiskSpaceEstimationChanged. The entry is dropped
 * when a job for that tile layer completes.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager.Utils;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Project;
using Maps.Plugin.ChemiSem.Manager.Elements;
using Maps.Plugin.ChemiSem.Manager.Eds_parameters;

namespace Maps.Plugin.ChemiSem.Manager.SemAPI_injectables
{
    public class ChemiSemDiscSpaceEstimation : IExternalDiskSpaceEstimation
    {
        private readonly IEdsSpaceEstimateProvider spaceEstimator;
        private readonly IEdsParametersProvider edsParametersProvider;
        private readonly IJobDirector jobDirector;

        public ChemiSemDiscSpaceEstimation(IEdsSpaceEstimateProvider spaceEstimator, IEdsParametersProvider edsParametersProvider, IJobDirector jobDirector)
        {
            this.jobDirector = jobDirector;
            this.spaceEstimator = spaceEstimator;
            this.edsParametersProvider = edsParametersProvider;

            jobDirector.JobCompleted += JobDirector_JobCompleted;

            spaceEstimator.OnRawDataEstimateChanged += OnRawDataEstimateChanged;
            spaceEstimator.OnMapsEstimatesChanged += OnMapsEstimatesChanged;
        }

        private void JobDirector_JobCompleted(object sender, JobEventArgs e)
        {
            // Removing the entry makes GetSpaceEstimation return zero for that layer until the
            // provider reports a new estimate.
            if(e.Job is ITileLayerJob job && Estimations.ContainsKey(job.TileLayerGuid))
                Estimations.Remove(job.TileLayerGuid);
        }

        /// <summary>
        /// Keyed by tile layer Guid; each value holds the latest raw and maps sizes reported for
        /// that layer.
        /// </summary>
        private Dictionary<Guid, Estimate> Estimations { get; } = new Dictionary<Guid, Estimate>();

        private void OnMapsEstimatesChanged(object sender, SizeEstimationEventArgs estimate)
        {

            AddKeyIfNotAlreadyPresent(estimate.layerGuid);
            // Only the maps part is replaced; a raw estimate reported earlier for the same layer
            // is kept.
            Estimations[estimate.layerGuid].EdsMapsEstimate = estimate.dataSize;
            // Raised only when something has subscribed.
            DiskSpaceEstimationChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnRawDataEstimateChanged(object sender, SizeEstimationEventArgs estimate)
        {
            AddKeyIfNotAlreadyPresent(estimate.layerGuid);
            Estimations[estimate.layerGuid].RawDataEstimate = estimate.dataSize;
            DiskSpaceEstimationChanged?.Invoke(this, EventArgs.Empty);
        }

        public DataSize GetSpaceEstimation(ITileLayer tileLayer)
        {
            // A stored sum is returned only when an entry exists and the layer's parameters have
            // EDS acquisition enabled. A missing entry, null parameters or acquisition turned off
            // all give a zero DataSize.
            if (Estimations.ContainsKey(tileLayer.Guid))
            {
                var parameters = edsParametersProvider.GetEdsParameters(tileLayer.Guid);

                if (parameters != null && parameters.PerformEdsAcquisition)
                {
                    return Estimations[tileLayer.Guid].CompleteEstimate;
                }
            }

            return new DataSize(0, 0, 0);
        }

        private void AddKeyIfNotAlreadyPresent(Guid tileLayerGuid)
        {
            if (!Estimations.ContainsKey(tileLayerGuid))
            {
                Estimations.Add(tileLayerGuid, new Estimate());
            }
        }

        public Guid Id => PluginGuidsHolder.ChemiSemDiscSpaceEstimationGuid;

        public event EventHandler DiskSpaceEstimationChanged;
    }

    /// <summary>
    /// Pairs the two partial sizes for one layer, both starting at zero, and adds them with
    /// DataSize's addition operator each time CompleteEstimate is read.
    /// </summary>
    internal class Estimate
    {
        public Estimate()
        {
            EdsMapsEstimate = new DataSize(0, 0, 0);
            RawDataEstimate = new DataSize(0, 0, 0);
        }
        public DataSize EdsMapsEstimate { get; set; }
        public DataSize RawDataEstimate { get; set; }
        public DataSize CompleteEstimate => RawDataEstimate + EdsMapsEstimate;
    }
}
