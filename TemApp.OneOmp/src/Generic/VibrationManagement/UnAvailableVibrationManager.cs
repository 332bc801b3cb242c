/*
 * Represents vibration management on a system that lacks it, as one shared instance reachable only
 * through Instance. IsAvailable reports false and is the only query that does not throw; every
 * method throws NotSupportedException with the same message, so code that checks IsAvailable first
 * avoids these exceptions.
 */
using System;
using Rendario;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;

namespace TemApp.OneOmp.Generic.VibrationManagement
{
    public sealed class UnAvailableVibrationManager : IVibrationManager
    {
        public static IVibrationManager Instance { get; } = new UnAvailableVibrationManager();

        /// <summary>
        /// The empty add and remove accessors discard handlers, so subscribing and unsubscribing
        /// succeed but keep no reference and no event is ever raised; the two events below behave
        /// the same way.
        /// </summary>
        public event EventHandler<EventArgs<VibrationState>> StateChanged
        {
            add { }
            remove { }
        }

        public event EventHandler<EventArgs<bool>> VibrationAvoidedChanged
        {
            add { }
            remove { }
        }

        public event EventHandler<EventArgs<bool>> AutomaticAvoidVibrationEnabledChanged
        {
            add { }
            remove { }
        }

        public bool IsAvailable => false;

        /// <summary>
        /// The start and wait calls all throw, including the overloads that take a timeout, which
        /// is never examined.
        /// </summary>
        public void StartPrepareToAvoidVibration()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void WaitForPrepareToAvoidVibration()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void WaitForPrepareToAvoidVibration(TimeSpan timeout)
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void StartAvoidVibration()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void WaitForAvoidVibration()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void WaitForAvoidVibration(TimeSpan timeout)
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void AllowVibration()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public bool IsVibrationAvoided()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public VibrationState GetState()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public bool IsAutomaticAvoidVibrationEnabled()
        {
            throw new NotSupportedException(NotAvailable);
        }

        public void SetAutomaticAvoidVibrationEnabled(bool isEnabled)
        {
            throw new NotSupportedException(NotAvailable);
        }

        private const string NotAvailable = "Vibration management is not available";

        private UnAvailableVibrationManager()
        {
        }
    }
}
