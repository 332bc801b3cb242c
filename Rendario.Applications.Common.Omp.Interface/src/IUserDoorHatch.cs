/*
 * Drives the user door hatch and reports its state and whether control is allowed. Each movement
 * is split into a start call and a wait call: StartOpen pairs with WaitForOpened, and StartClose
 * pairs with WaitForClosed. A caller can therefore do other work between the two calls. State and
 * IsControlAllowed each have a change event, carrying a UserDoorHatchState and a bool
 * respectively.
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
    public interface IUserDoorHatch
    {
        event EventHandler<Rendario.EventArgs<UserDoorHatchState>> StateChanged;
        event EventHandler<Rendario.EventArgs<bool>> IsControlAllowedChanged;
        bool IsAvailable { get; }
        void StartOpen();
        void WaitForOpened();
        void StartClose();
        void WaitForClosed();
        UserDoorHatchState State { get; }
        bool IsControlAllowed { get; }
    }
}
