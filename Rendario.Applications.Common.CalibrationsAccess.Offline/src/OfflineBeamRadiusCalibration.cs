/*
 * Answers beam radius queries without calibration data. The Optics overload returns a fixed radius
 * unless the live instrument's condenser is in two-lens mode.
 */
using System;
using Rendario.SharedObjects;
using Rendario.Applications.Common.Omp.Interface;

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
#pragma warning disable 618
    internal class OfflineBeamRadiusCalibration : OfflineCalibrationBase, IBeamRadiusCalibration
    {
        public OfflineBeamRadiusCalibration(ICalibrationService parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The Optics argument is not read; the condenser mode comes from the global
        /// OmpFactory.Instrument.
        /// </summary>
        public double GetBeamRadius(Optics context)
        {
            // Any exception in this block, including the two-lens NotSupportedException and
            // failures reading the instrument, is rethrown as a CalibrationsAccessException with
            // the original as inner exception. Callers therefore catch a single type.
            try
            {
                if (OmpFactory.Instrument.Column.Optics.Illumination.CondenserMode == CondenserMode.TwoLens)
                {
                    throw new NotSupportedException("GetBeamDiameter is currently not supported for 2-lens mode.");
                }

                return 1E-06;
            }
            catch (Exception e)
            {
                throw new CalibrationsAccessException("Exception while trying to retrieve the beam diameter", e);
            }
        }

        public double GetBeamRadius(MicroscopeImagingContext context, double intensity)
        {
            throw new NotImplementedException();
        }

        public DateTime GetCalibrationDate(MicroscopeImagingContext context)
        {
            throw new NotImplementedException();
        }

        public double GetIntensity(MicroscopeImagingContext context, double beamRadius, BeamRadiusCalibrationFocusMode focusMode)
        {
            throw new NotImplementedException();
        }

        public double GetMaxReacheableBeamRadius(MicroscopeImagingContext context, BeamRadiusCalibrationFocusMode focusMode)
        {
            throw new NotImplementedException();
        }

        public bool IsCalibrated(MicroscopeImagingContext context)
        {
            throw new NotImplementedException();
        }
    }
}
