/*
 * Checks an acquisition's SEM system, X-ray detector and high voltage against the supported
 * configurations returned by the database service. It first logs every configuration, then narrows
 * the list in three steps: system, then detector within that system, then voltage within both. The
 * first step that finds nothing throws InvalidOperationException with a message for the operator,
 * and it returns normally only when a matching configuration exists.
 */
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Common.Extensions;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public class SystemConfigurationValidation : ISystemConfigurationValidation
    {
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;
        private readonly IMeltetraDatabaseService meltetraDatabaseService;

        public SystemConfigurationValidation(IMineralogyLoggingService mineralogyLoggingService, IMineralogyPluginSettingsService mineralogyPluginSettingsService, IMeltetraDatabaseService meltetraDatabaseService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
            this.meltetraDatabaseService = meltetraDatabaseService;
        }

        public void ValidateAcquisitionParametersBandAid(string systemType, BrukerDetectorType brukerDetectorType, double highVoltageInKv)
        {
            // One fetch feeds both the log listing and all three filtering steps.
            List<SystemConfiguration> systemConfigurations = this.meltetraDatabaseService.GetAllSystemConfigurations();

            StringBuilder systemConfigurationsList = new StringBuilder();
            systemConfigurationsList.AppendLine("Mineralogy supported system configurations:");
            foreach (var configuration in systemConfigurations)
            {
                systemConfigurationsList.AppendLine($"{configuration.SEMModel} : {configuration.XRayDetectorModel} @ {configuration.BeamVoltageKeV}kv");
            }

            this.mineralogyLoggingService.Info(systemConfigurationsList.ToString());

            // When simulated results are on, the simulator system type replaces this value without
            // passing through GetSemName, so it must already be in the form GetSemName produces or
            // the match below finds nothing.
            string systemName = DeviceNameMangler.GetSemName(systemType);
            if (this.mineralogyPluginSettingsService.Settings.UseSimulatedResults)
            {
                systemName = this.mineralogyPluginSettingsService.Settings.SimulatorSystemType;
            }

            //With the most common exception, provide a more verbose message to Operator.
            string detector = DeviceNameMangler.GetXrayDetectorName(brukerDetectorType.GetDescription());
            // Both sides go through the same GetSemName mapping, so raw model strings are never
            // compared directly.
            List<SystemConfiguration> systemConfigurationsForSystem = systemConfigurations.Where(c => DeviceNameMangler.GetSemName(c.SEMModel) == systemName).ToList();

            //no configuratons found for system
            if (!systemConfigurationsForSystem.Any())
            {
                // Distinct and sorted, so a system listed once per detector or voltage appears
                // only once in the message.
                string[] systems = systemConfigurations.Select(a => DeviceNameMangler.GetSemName(a.SEMModel)).Distinct().OrderBy(x => x).ToArray();
                string supportedSystemsList = string.Join(", ", systems);
                throw new InvalidOperationException($"\nMineralogy acquisitions are not supported on the {systemName}." + $"\nHere is a list of supported systems:\n{supportedSystemsList}");
            }

            // The detector is matched only within this system's configurations, so a detector
            // supported on another system still fails here.
            List<SystemConfiguration> systemConfigurationsForSystemAndDetector = systemConfigurationsForSystem.Where(c => DeviceNameMangler.GetXrayDetectorName(c.XRayDetectorModel) == detector).ToList();

            //no configurations found for system with detector
            if (!systemConfigurationsForSystemAndDetector.Any())
            {
                throw new InvalidOperationException($"Mineralogy acquisitions are supported on the {systemName}, but not with the {detector} detector.");
            }

            // Both voltages are rounded to one decimal before comparing, so 20.04 kV matches a
            // stored 20.0, while 19.9 does not.
            var supportedConfiguration = systemConfigurationsForSystemAndDetector.FirstOrDefault(c => Math.Round(c.BeamVoltageKeV, 1) == Math.Round(highVoltageInKv, 1));

            if (supportedConfiguration == null)
            {
                StringBuilder supportedHighVoltages = new StringBuilder(512);
                int i = 0;
                // Lists every voltage for this system and detector pair in database order, without
                // sorting or removing duplicates.
                foreach (double kv in systemConfigurationsForSystemAndDetector.Select(sc => sc.BeamVoltageKeV))
                {
                    if (i > 0)
                    {
                        supportedHighVoltages.Append(", ");
                    }

                    supportedHighVoltages.Append($"{kv}kV ");
                    ++i;
                }

                throw new InvalidOperationException($"Mineralogy acquisitions on the {systemName} do not support a high voltage of {highVoltageInKv}kV. It must be {supportedHighVoltages.ToString()}.");
            }
        }
    }
}
