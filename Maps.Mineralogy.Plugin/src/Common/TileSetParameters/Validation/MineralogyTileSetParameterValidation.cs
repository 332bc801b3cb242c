/*
 * Checks mineralogy tile set parameters against fixed limits. Each public check returns true with
 * an empty message, or false with one message. GetAllErrors runs the checks in a fixed order over
 * the processing, acquisition and, when present, non-target parameters. It either stops at the
 * first failure or collects every message. AreAllParametersValid reports only the first message,
 * while GetAllValidationErrorMessages returns the whole list.
 */
using System.Collections.Generic;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Mineralogy.Plugin.Common.Enums;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation
{
    public class MineralogyTileSetParameterValidation: IMineralogyTileSetParameterValidation 
    {
        /// <summary>
        /// Fixed lower bound for X-ray spacing, checked before the pixel-size bound.
        /// </summary>
        private const double MinimumAllowedXraySpacingMicrons = 0.1;
        /// <summary>
        /// Only enforced when the threshold is enabled, so a disabled threshold of 0 passes.
        /// </summary>
        public bool IsParticleAcquisitionThresholdValid(bool parictleAcquisitionThresholdEnabled, int particleAcquisitionThreshold, out string validationError)
        {
            if (parictleAcquisitionThresholdEnabled && particleAcquisitionThreshold <= 0)
            {
                validationError = "Particle Count Termination must be > 0";
                return false;
            }
            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Skipped when no size metric is chosen or the filter is off; when both are active, 0 or
        /// below fails.
        /// </summary>
        public bool IsFilterSizeValid(SizeMetric selectedSizeMetric, bool IsFilterEnabled, double filterSize, out string validationError)
        {
            if (selectedSizeMetric != SizeMetric.None && IsFilterEnabled && filterSize <= 0)
            {
                validationError = "Particle Size must be > 0";
                return false;
            }
            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Compared only when a metric is chosen and both limits are enabled; equal values fail, so
        /// a minimum of 5 with a maximum of 5 is rejected.
        /// </summary>
        public bool AreFilterSizesValid(SizeMetric selectedSizeMetric, bool IsMinFilterSizeEnabled, bool IsMaxFilterSizeEnabled,
            double filterSizeMin, double filterSizeMax, out string validationError)
        {
            if (selectedSizeMetric != SizeMetric.None && IsMinFilterSizeEnabled && IsMaxFilterSizeEnabled &&
                filterSizeMin >= filterSizeMax)
            {
                validationError = "Minimum Particle Size must be < Maximum Particle Size";
                return false;
            }
            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Accepts 1 to 10000 ms inclusive: 0.5 fails the first test, 10000 ms is exactly 10 s and
        /// passes, and 10001 fails the second test.
        /// </summary>
        public bool IsEDSDwellTimeValid(double edsDwellTimeInMs, out string validationError)
        {
            if (edsDwellTimeInMs < 1)
            {
                validationError = "EDS Dwell time must be > 1ms";
                return false;
            }
            if (System.TimeSpan.FromMilliseconds(edsDwellTimeInMs).TotalSeconds > 10)
            {
                validationError = "EDS Dwell time must be < 10 seconds";
                return false;
            }
            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Values from 1 µm upward pass; 0.9 fails.
        /// </summary>
        public bool IsMinimumGrainSizeValid(double minimumGrainSizeInUm, out string validationError)
        {
            if (minimumGrainSizeInUm < 1)
            {
                validationError = "Minimum Grain Size must be > 1µm";
                return false;
            }

            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Two bounds apply: first the fixed minimum, then the width of one tile pixel. A layer
        /// 1024 µm wide at 2048 pixels gives 0.5 µm, so 0.4 fails and 0.5 passes.
        /// </summary>
        public bool IsXRaySpacingValid(ITileLayer tileLayer, double xRaySpacingInUm, out string validationError)
        {
            if (xRaySpacingInUm < MinimumAllowedXraySpacingMicrons)
            {
                validationError = $"XRay Spacing must be > {MinimumAllowedXraySpacingMicrons}µm";
                return false;
            }

            var pixelWidthMicrons = tileLayer.TileHfw.ToBaseType().Micrometers / tileLayer.TilePixelWidth;
            if (xRaySpacingInUm < pixelWidthMicrons)
            {
                validationError = "XRay Spacing must be > than pixel size";
                return false;
            }

            validationError = string.Empty;
            return true;
        }

        /// <summary>
        /// Stops at the first failure and returns only that message; the message stays empty when
        /// every check passes.
        /// </summary>
        public bool AreAllParametersValid(ITileLayer tileLayer, IMineralogyTileSetParameters parameters, out string validationError)
        {
            validationError = string.Empty;
            List<string> errors = GetAllErrors(tileLayer, parameters, true);
            if (errors.Count > 0)
            {
                validationError = errors[0];
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs every check and returns all the messages, or an empty list when everything is
        /// valid.
        /// </summary>
        public List<string> GetAllValidationErrorMessages(ITileLayer tileLayer, IMineralogyTileSetParameters parameters)
        {
            return GetAllErrors(tileLayer, parameters, false);
        }

        /// <summary>
        /// The order decides which message AreAllParametersValid reports: threshold, minimum
        /// filter, maximum filter, filter ordering, dwell, X-ray spacing, grain size, then the
        /// non-target checks. The same error variable is reused and is read only right after a
        /// failing check.
        /// </summary>
        private List<string> GetAllErrors(ITileLayer tileLayer, IMineralogyTileSetParameters parameters, bool stopOnFirst)
        {
            var validationErrors = new System.Collections.Generic.List<string>();
            string error = string.Empty;
            
            if (!IsParticleAcquisitionThresholdValid(parameters.ProcessingParameters.ParticleAcquisitionThresholdEnabled,
                parameters.ProcessingParameters.ParticleAcquisitionThreshold, out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            // The same filter check runs once for the minimum and once for the maximum size, so
            // both can add the same message.
            if (!IsFilterSizeValid(parameters.ProcessingParameters.SizeMetric, parameters.ProcessingParameters.IsMinFilterSizeEnabled, parameters.ProcessingParameters.MinFilterSizeInUm,
                out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            if (!IsFilterSizeValid(parameters.ProcessingParameters.SizeMetric, parameters.ProcessingParameters.IsMaxFilterSizeEnabled, parameters.ProcessingParameters.MaxFilterSizeInUm,
                out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            if (!AreFilterSizesValid(parameters.ProcessingParameters.SizeMetric,
                parameters.ProcessingParameters.IsMinFilterSizeEnabled, parameters.ProcessingParameters.IsMaxFilterSizeEnabled,
                parameters.ProcessingParameters.MinFilterSizeInUm, parameters.ProcessingParameters.MaxFilterSizeInUm,
                out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            if (!IsEDSDwellTimeValid(parameters.AcquisitionParameters.EDSDwellInMs, out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            if (!IsXRaySpacingValid(tileLayer,parameters.AcquisitionParameters.XRaySpacingInUm, out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }

            if (!IsMinimumGrainSizeValid(parameters.ProcessingParameters.MinimumGrainSizeInUm, out error))
            {
                validationErrors.Add(error);
                if (stopOnFirst)
                {
                    return validationErrors;
                }
            }
            // Non-target parameters are optional and their checks are skipped when null; their
            // messages get a Non-Target prefix to set them apart from the main ones.
            var ntpParameters = parameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
            if(ntpParameters != null)
            {
                if (!IsEDSDwellTimeValid(ntpParameters.EDSDwellInMs, out error))
                {
                    validationErrors.Add("Non-Target "+ error);
                    if (stopOnFirst)
                    {
                        return validationErrors;
                    }
                }

                if (!IsXRaySpacingValid(tileLayer, ntpParameters.XRaySpacingInUm, out error))
                {
                    validationErrors.Add("Non-Target " + error);
                    if (stopOnFirst)
                    {
                        return validationErrors;
                    }
                }

                if (!IsMinimumGrainSizeValid(ntpParameters.MinimumGrainSizeInUm, out error))
                {
                    validationErrors.Add("Non-Target " + error);
                    // Returns whether or not stopOnFirst is set; since this is the last check, the
                    // result is the same as falling through.
                    return validationErrors;
                }
            }
            

            return validationErrors;
        }
    }
}
