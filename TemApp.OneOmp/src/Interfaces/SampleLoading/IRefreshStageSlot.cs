/*
 * A single command that refreshes the recorded cassette slot the sample on the stage came from.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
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

namespace TemApp.OneOmp.Interfaces.SampleLoading
{
    public interface IRefreshStageSlot
    {
        /// <summary>
        /// Void and without arguments, so the refreshed slot has to be read afterwards from
        /// whatever object exposes it.
        /// </summary>
        void RefreshSampleOriginCassetteSlotId();
    }
}
