/*
 * Declares the contract for an energy filter. It has settable values for slit width, mode, prism
 * energy shift, high tension offset, drift tube voltage and adjust voltage. It also has read-only
 * capability flags, type and status, slit insert and retract commands, aperture selection and
 * range queries. IsPropertySupported takes an EnergyFilterProperty, so each property can be asked
 * about one by one.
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
    public interface IEnergyFilter
    {
        string Name { get; }
        bool IsSlitAvailable { get; }
        bool IsSlitInserted { get; }
        bool IsDriftTubeSupported { get; }
        double SlitWidth { get; set; }
        EnergyFilterMode[] SupportedModes { get; }
        EnergyFilterMode Mode { get; set; }
        double PrismEnergyShift { get; set; }
        double HighTensionOffset { get; set; }
        double DriftTubeVoltage { get; set; }
        double AdjustVoltage { get; set; }
        EnergyFilterType Type { get; }
        EnergyFilterStatus Status { get; }
        IEnergyFilterDriftTubeSettings[] DriftTubeSettings { get; }
        string[] SupportedApertures { get; }
        void InsertSlit();
        void RetractSlit();
        RangeData<double> GetPrismEnergyShiftRange();
        bool IsPropertySupported(EnergyFilterProperty prop);
        /// <summary>
        /// The high tension offset range and the slit width range are each offered twice: once
        /// through out parameters and once as a RangeData return. The prism energy shift range
        /// comes only as RangeData.
        /// </summary>
        void GetHighTensionOffsetRange(out double min, out double max);
        RangeData<double> GetHighTensionOffsetRange();
        void GetSlitWidthRange(out double min, out double max);
        RangeData<double> GetSlitWidthRange();
        /// <summary>
        /// All three aperture members work with plain string names: SupportedApertures,
        /// SelectAperture and GetSelectedApertureName.
        /// </summary>
        string GetSelectedApertureName();
        void SelectAperture(string name);
    }
}
