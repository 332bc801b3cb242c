/*
 * Declares how callers control vibration around imaging. There are two start-and-wait pairs, one
 * to prepare for avoiding vibration and one to avoid it, plus a call that allows vibration again.
 * Each wait has a second overload that takes a timeout. Queries report availability, the current
 * state, whether vibration is avoided and whether automatic avoidance is on. Three events carry
 * the new value of each changing fact in EventArgs<T>.Data.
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

namespace Rendario.Applications.Common.Omp.Interface.VibrationManagement
{
    public interface IVibrationManager
    {
        /// <summary>
        /// Carries a VibrationState value, the same kind that GetState returns on demand.
        /// </summary>
        event EventHandler<EventArgs<VibrationState>> StateChanged;
        event EventHandler<EventArgs<bool>> VibrationAvoidedChanged;
        event EventHandler<EventArgs<bool>> AutomaticAvoidVibrationEnabledChanged;
        bool IsAvailable { get; }
        void StartPrepareToAvoidVibration();
        void WaitForPrepareToAvoidVibration();
        void WaitForPrepareToAvoidVibration(TimeSpan timeout);
        void StartAvoidVibration();
        void WaitForAvoidVibration();
        void WaitForAvoidVibration(TimeSpan timeout);
        void AllowVibration();
        bool IsVibrationAvoided();
        VibrationState GetState();
        bool IsAutomaticAvoidVibrationEnabled();
        void SetAutomaticAvoidVibrationEnabled(bool isEnabled);
    }
}
