/*
 * Declares the root of the instrument object model. It has lifecycle flags for disposed, running
 * and offline, a settable instrument mode, and configuration. It has one accessor per subsystem,
 * such as column, vacuum, acquisition, screen, detectors, scan, sample loading, vibration handling
 * and storage information. RefreshConnection is the only member that returns nothing. Health
 * monitoring and its parameters are fetched by publisher name instead of being held as properties.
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
    public interface IInstrument
    {
        bool IsDisposed { get; }
        bool IsRunning { get; }
        bool IsOffline { get; }
        IOmpConfiguration OmpConfiguration { get; }
        InstrumentMode Mode { get; set; }
        IConfiguration Configuration { get; }
        IColumn Column { get; }
        IVacuum Vacuum { get; }
        IAcquisition Acquisition { get; }
        IScreen Screen { get; }
        IDongle Dongle { get; }
        ITemperatureControl TemperatureControl { get; }
        IDetectors Detectors { get; }
        ICmosProtector CmosProtector { get; }
        IScan Scan { get; }
        IAutoloader Autoloader { get; }
        ISampleLoader SampleLoader { get; }
        IVibrationManager VibrationManager { get; }
        IUserDoorHatch AutomatedEnclosureDoor { get; }
        /// <summary>
        /// IsIntegratedVibrationIsolationSystemSupported stands beside the accessor for that
        /// system, so a caller can check support before using it.
        /// </summary>
        IIntegratedVibrationIsolationSystem IntegratedVibrationIsolationSystem { get; }
        bool IsIntegratedVibrationIsolationSystemSupported { get; }
        IMetadataConverterHelper MetadataConverterHelper { get; }
        IFegRegister FegRegister { get; }
        IStorageInformation StorageInformation { get; }
        void RefreshConnection();
        IHealthMonitoring GetHealthMonitoring(string publisherName);
        IHealthMonitoringParameters GetHealthMonitoringParameters(string publisherName);
    }
}
