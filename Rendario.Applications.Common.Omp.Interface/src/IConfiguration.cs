/*
 * Describes a microscope setup as read-only facts: server and product versions, product identity,
 * instrument serial, and hardware types such as Feg, stage, objective lens and condenser system.
 * It also gives yes/no flags for optional hardware such as Stem, correctors, Flucam, phase plate,
 * Edx, Eels, monochromator, autoloader and cryo box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IConfiguration
    {
        /// <summary>
        /// TemServerVersion is a System.Version, while ProductVersion is a plain string, so only
        /// the server version can be compared by version order.
        /// </summary>
        Version TemServerVersion { get; }
        MicroscopeType ProductFamily { get; }
        string ProductName { get; }
        string ProductId { get; }
        bool StemAvailable { get; }
        bool ProbeCorrectorAvailable { get; }
        bool ImageCorrectorAvailable { get; }
        bool FlucamAvailable { get; }
        bool PhasePlateAvailable { get; }
        bool AutomaticAperturesAvailable { get; }
        string ProductVersion { get; }
        /// <summary>
        /// MonochromatorAvailable and IsMonochromatorAvailable are two separate members, and the
        /// contract does not tie their values together.
        /// </summary>
        bool MonochromatorAvailable { get; }
        bool EdxAvailable { get; }
        bool EelsAvailable { get; }
        FegType Feg { get; }
        CondenserLensSystem CondenserLensSystem { get; }
        CompuStagePiezoConfiguration CompuStagePiezoConfiguration { get; }
        bool HealthMonitoringAvailable { get; }
        bool IsIntegratedVibrationIsolationSystemConfigured { get; }
        bool AutomatedCryoBoxAvailable { get; }
        bool AutoloaderAvailable { get; }
        string InstrumentSerial { get; }
        ObjectiveLensType ObjectiveLensType { get; }
        bool IsLorentzModeAvailable { get; }
        bool IsMonochromatorAvailable { get; }
        StageType StageType { get; }
        SystemType SystemType { get; }
        bool EftemAvailable { get; }
    }
}
