/*
 * Declares the contract for a field emission source. It covers state and tip type, suppressor,
 * extractor and filament settings and limits, read-only emission and beam currents, gun lens
 * access, state commands and Feg flashing. StateChanged and GunlensSettingChanged are the events
 * beside the State property and the GetGunLens and SetGunLens pair.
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
    public interface IFieldEmissionSource
    {
        event FieldEmissionSourceStateEventHandler StateChanged;
        event EventHandler<EventArgs> GunlensSettingChanged;
        double SuppressorVoltage { get; set; }
        double EmissionCurrent { get; }
        /// <summary>
        /// IsBeamCurrentSupported sits beside BeamCurrent, so a caller can test it before reading
        /// the current.
        /// </summary>
        bool IsBeamCurrentSupported { get; }
        double BeamCurrent { get; }
        double ExtractorLimit { get; set; }
        double ExtractorVoltage { get; set; }
        FieldEmissionSourceState State { get; }
        FegType TipType { get; }
        double RemainingStartTime { get; }
        double FilamentLimit { get; set; }
        double ExtractorUserSetting { get; set; }
        /// <summary>
        /// PowerUp through ServiceMode take no arguments and return void. Any result has to be read
        /// back, for instance from State.
        /// </summary>
        void PowerUp();
        void PowerDown();
        void ColdStart();
        void WarmStart();
        void Stop();
        void Operate();
        void StandBy();
        void ServiceMode();
        GunLens GetGunLens();
        void SetGunLens(GunLens gunLens);
        bool IsFineGunLensAvailable();
        IFegFlashing FegFlashing { get; }
    }
}
