/*
 * Turns a successful device-protection query on an internal camera detector into an
 * AcquisitionException.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Extensions
{
    public static class IomCameraDetectorExtensions
    {
        public static void ThrowWhenDoseProtectorActive(this IInternalCameraDetector internalCameraDetector)
        {
            var isActive = internalCameraDetector.IsDeviceProtectionActive();
            if (isActive.Succeeded)
            {
                // The exception is thrown whenever the query succeeds and carries its Value; an
                // unsuccessful query returns without throwing.
                throw new AcquisitionException(isActive.Value);
            }
        }

        public static void ThrowWhenDoseProtectorActive(this IInternalCameraDetector internalCameraDetector, Exception e)
        {
            var isActive = internalCameraDetector.IsDeviceProtectionActive(e);
            if (isActive.Succeeded)
            {
                // The caught exception is passed both to the query and as the inner exception.
                throw new AcquisitionException(isActive.Value, e);
            }
        }
    }
}
