/*
 * Drives a shutter through its acquisition interface. Open and Close return at once when the state
 * already matches. Otherwise they issue the command and re-read the state through
 * Retry.RetryUntil, with 5-second and 500-millisecond spans, until it reaches the target or ERROR.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using System;
using Rendario.Applications.Common.Logging;

namespace TemApp.OneOmp.IOM4.SuperX
{
    public sealed class SuperXShutter : SuperXShutterBase<IomAcquisitionEdxRCW.ISuperXShutter>
    {
        protected override ShutterState State
            => IOMSuperXShutter.State.ToOmpShutterState();

        public SuperXShutter(IDisposeStack disposeStack, IInstrument instrument, IomAcquisitionEdxRCW.ISuperXShutter superXShutter)
            : base(disposeStack, instrument, superXShutter)
        {
        }

        protected override void Open()
        {
            if (State == ShutterState.OPEN)
                return;

            IOMSuperXShutter.Open();
            // ERROR also ends the wait, so Open can return with the shutter not open; callers read
            // State to tell which.
            WaitUntil(x => x == ShutterState.OPEN || x == ShutterState.ERROR);
        }

        protected override void Close()
        {
            if (State == ShutterState.CLOSED)
                return;

            IOMSuperXShutter.Close();
            WaitUntil(x => x == ShutterState.CLOSED || x == ShutterState.ERROR);
        }

        private void WaitUntil(Func<ShutterState, bool> predicate)
        {
            // Each check reads State anew from the device through the predicate.
            Retry.RetryUntil(this, x => predicate(x.State), TimeSpan.FromSeconds(5), TimeSpan.FromMilliseconds(500));
        }
    }
}
