/*
 * Decides whether a BioQuantum camera is a K3 or a K2 by reading the Imaging Filter string from
 * the 32-bit view of the local machine registry. The value must equal one of the K3Filters entries
 * exactly. A missing, empty or unlisted value yields K2. The detector passed to Get only supplies
 * its names for the log line.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System.Collections.Generic;

    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.HelperClasses;

    using Microsoft.Win32;

    using TemApp.OneOmp.Interfaces;

    using Constants = TemApp.OneOmp.Constants;

    public class BioQuantumCameraTypeProvider : ICameraTypeProvider<BioQuantumCameraDetectorType>
    {
        private IRegistryHelper RegistryHelper { get; }

        protected LogMessage Log { get; }

        /// <summary>
        /// These entries are compared with List.Contains, which uses ordinal string equality, so
        /// spelling, spacing and case must match the registry value exactly.
        /// </summary>
        private List<string> K3Filters { get; } = new List<string>
                                                  {
                                                      "Quantum 1967", // Quantum K3
                                                      "Quantum 1968", // Quantum K3 direct
                                                      "BioContinuum K3 1067", // BioContinuum K3
                                                      "Continuum K3 1069", // Continuum K3
                                                      "Continuum K3 HR 1069HR", // Continuum K3 HR
                                                      "Continuum K3 1069 dual camera", // Continuum K3
                                                      "Continuum K3 HR 1069HR dual camera" // Continuum K3 HR
                                                  };

        public BioQuantumCameraTypeProvider(IRegistryHelper registryHelper)
        {
            this.Log = new LogMessage(Constants.LogOriginator, this.GetType());
            this.RegistryHelper = registryHelper;
        }

        protected virtual BioQuantumCameraDetectorType Get<TIomCameraDetector>(TIomCameraDetector iomCameraDetector)
            where TIomCameraDetector : IIomCameraDetector
        {
            // The type is read from the registry on every call and not cached, so the next call
            // picks up a changed registry value.
            var type = GetBioQuantumCameraDetectorType();
            this.Log.Developer2.Information(
                $"Detected {type} with Name({iomCameraDetector.Name}) CommercialName({iomCameraDetector.CommercialName}).");
            return type;
        }

        private BioQuantumCameraDetectorType GetBioQuantumCameraDetectorType()
        {
            var imagingFilter = this.RegistryHelper.GetStringValue(
                RegistryHive.LocalMachine,
                RegistryView.Registry32,
                @"SOFTWARE\RENDARIO\Configuration",
                "Imaging Filter");
            if (!string.IsNullOrEmpty(imagingFilter) && this.K3Filters.Contains(imagingFilter))
            {
                return BioQuantumCameraDetectorType.K3;
            }

            return BioQuantumCameraDetectorType.K2;
        }

        /// <summary>
        /// The interface call is routed to the protected virtual Get, so interface callers reach
        /// any override of Get in a subclass.
        /// </summary>
        BioQuantumCameraDetectorType ICameraTypeProvider<BioQuantumCameraDetectorType>.Get<TIomCameraDetector>(
            TIomCameraDetector iomCameraDetector)
        {
            return this.Get(iomCameraDetector);
        }
    }
}
