/*
 * Obtains a FluCam handle on construction and throws AcquisitionException if none is returned;
 * Dispose releases it and can be called repeatedly.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Generic.Flucam
{
    internal class FlucamHandle : IDisposable
    {
        public bool IsValid => _handle != null;

        /// <summary>
        /// The field initializer runs before the constructor body, so IsValid already reflects this
        /// result.
        /// </summary>
        private ManagedFlucamHandle _handle = ManagedFlucamHandle.GetHandle();

        public FlucamHandle()
        {
            if (!IsValid)
            {
                throw new AcquisitionException("Getting FluCam handle failed!");
            }
        }

        public void Dispose()
        {
            _handle?.Dispose();
            _handle = null;
        }
    }
}
