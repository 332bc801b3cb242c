/*
 * Declares the plugin's user settings. They cover enabling the plugin, simulation switches, export
 * locations, service endpoints and hosts, Bruker scan and detector options, batch size, logging,
 * and acquisition overhead times. The settings have one Changed event.
 */
using System;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IMineralogyPluginSettings
    {
        bool PluginEnabled { get; set; }

        /// <summary>
        /// The simulation switches are separate flags, so simulated results, the Bruker side and
        /// the Nanomin side can each be simulated independently.
        /// </summary>
        bool UseSimulatedResults { get; set; }

        bool SimulateBruker { get; set; }

        bool SimulateNanomin { get; set; }

        string SimulatorSystemType { get; set; }

        bool SimulateBrukerEdsDwellTime { get; set; }

        double DefaultAdditiveOpacity { get; set; }

        string MineralogyTileSetExportLocation { get; set; }

        string MineralogyExportStagingArea { get; set; }

        List<string> NanominServiceEndpoints { get; set; }

        BrukerScanAspectRatio BrukerScanAspectRatio { get; set; }

        double MinimumGrainSizeInMicrons { get; set; }

        BrukerDetectorType BrukerDetectorType { get; set; }

        int XrayBatchSize { get; set; }

        bool LogServiceInfoMessages { get; set; }

        IEnumerable<string> BrukerServiceHostIPs { get; set; }

        TimeSpan BrukerAcquisitionOverheadForBatch { get; set; }

        TimeSpan BrukerAcquisitionOverheadPerXrayLocation { get; set; }

        /// <summary>
        /// Changed is the only change notification; unlike the tile-set parameter interfaces, this
        /// one does not implement INotifyPropertyChanged.
        /// </summary>
        event EventHandler Changed;
    }
}
