/*
 * Adapts an external vibration-management service to the application's vibration manager base
 * class. The constructor registers a client under the current process name and fetches the
 * automatic-avoid object, then subscribes to their events. Each overridden operation forwards to
 * one of these two objects. External events are raised again through the base class, with
 * vibration states converted by the state mapper.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Sky.DataMappers;

namespace TemApp.OneOmp.Sky.VibrationManagement
{
    /// <summary>
    /// The type argument is the external manager interface, available to this class through
    /// ExtVibrationManager.
    /// </summary>
    internal sealed class VibrationManager : VibrationManagerBase<global::VibrationManagement.IVibrationManager>
    {
        /// <summary>
        /// Registered once per instance and used for every avoid, allow and state call.
        /// </summary>
        private readonly global::VibrationManagement.IVibrationClient _vibrationClient;
        /// <summary>
        /// Handles only the automatic-avoid enable flag and its change event.
        /// </summary>
        private readonly global::VibrationManagement.IAutomaticAvoidVibration _autoAvoidVibration;

        public VibrationManager(IDisposeStack disposeStack, IPlatformAccess platformAccess, global::VibrationManagement.IVibrationManager extVibrationManager) : base(disposeStack, platformAccess, extVibrationManager)
        {
            var applicationInfo = new ApplicationInfoProvider();
            _vibrationClient = ExtVibrationManager.RegisterVibrationClient(applicationInfo.GetCurrentApplicationProcessName());
            _autoAvoidVibration = ExtVibrationManager.GetAutomaticAvoidVibration();
            
            // Must come after both fields are assigned, because the subscriptions are made on
            // those objects.
            SubscribeToEvents();
        }

        protected override void StartPrepareToAvoidVibration()
        {
            _vibrationClient.StartPrepareToAvoidVibration();
        }

        protected override void WaitForPrepareToAvoidVibration(TimeSpan? timeout)
        {
            // A timeout is passed as whole seconds, with any fraction dropped, so 2.9 seconds
            // becomes 2; null is passed as null.
            _vibrationClient.WaitForPrepareToAvoidVibration(timeout == null ? (int?)null : (int)timeout.Value.TotalSeconds);
        }

        protected override void StartAvoidVibration()
        {
            _vibrationClient.StartAvoidVibration();
        }

        protected override void WaitForAvoidVibration(TimeSpan? timeout)
        {
            // Uses the same conversion as the prepare wait, so 0.5 seconds is sent as 0.
            _vibrationClient.WaitForAvoidVibration(timeout == null ? (int?)null : (int)timeout.Value.TotalSeconds);
        }

        protected override void AllowVibration()
        {
            _vibrationClient.AllowVibration();
        }

        protected override bool IsVibrationAvoided()
        {
            return _vibrationClient.IsVibrationAvoided();
        }

        protected override VibrationState GetState()
        {
            // The external state enum is converted to the application's VibrationState before it
            // is returned.
            return VibrationStateMapper.ToVibrationState(_vibrationClient.GetState());
        }

        protected override bool IsAutomaticAvoidVibrationEnabled()
        {
            return _autoAvoidVibration.IsAutomaticAvoidVibrationEnabled();
        }

        /// <summary>
        /// The external object has separate enable and disable calls, so the flag picks one of
        /// them.
        /// </summary>
        protected override void SetAutomaticAvoidVibrationEnabled(bool isEnabled)
        {
            if (isEnabled)
            {
                _autoAvoidVibration.EnableAutomaticAvoidVibration();
            }
            else
            {
                _autoAvoidVibration.DisableAutomaticAvoidVibration();
            }
        }

        private void SubscribeToEvents()
        {
            // Each call hands Associate both the add and the remove actions together with
            // DisposeStack, so the handler can be detached when the stack is disposed.
            _vibrationClient.Associate(DisposeStack, x => x.VibrationAvoidedChanged += SkyOnVibrationAvoidedChanged, x => x.VibrationAvoidedChanged -= SkyOnVibrationAvoidedChanged);
            _vibrationClient.Associate(DisposeStack, x => x.StateChanged += SkyOnStateChanged, x => x.StateChanged -= SkyOnStateChanged);
            _autoAvoidVibration.Associate(DisposeStack, x => x.AutomaticAvoidVibrationEnabledChanged += SkyOnAutomaticAvoidVibrationEnabledChanged, x => x.AutomaticAvoidVibrationEnabledChanged -= SkyOnAutomaticAvoidVibrationEnabledChanged);
        }

        private void SkyOnVibrationAvoidedChanged(object sender, bool e)
        {
            RaiseVibrationAvoidedChanged(e);
        }

        private void SkyOnStateChanged(object sender, global::VibrationManagement.VibrationState e)
        {
            // The state is converted with the same mapper as GetState, so listeners and callers
            // see the same values.
            RaiseStateChanged(VibrationStateMapper.ToVibrationState(e));
        }

        private void SkyOnAutomaticAvoidVibrationEnabledChanged(object sender, bool e)
        {
            RaiseAutomaticAvoidVibrationEnabledChanged(e);
        }
    }
}
