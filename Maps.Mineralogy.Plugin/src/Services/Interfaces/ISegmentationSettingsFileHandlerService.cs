/*
 * Saves and loads named sample segmentation settings, and lists the saved names read-only.
 * SaveSettings returns a bool, and an Action event signals collection changes.
 */
using System;
using System.Collections.Generic;
using ImageProcessing.SampleSegmentation;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface ISegmentationSettingsFileHandlerService
    {
        bool SaveSettings(string settingsName, SampleSegmentationSettings settings);

        SampleSegmentationSettings GetSettings(string settingsName);

        IReadOnlyList<string> AllSettingsNames { get; }

        event Action SettingsCollectionChanged;
    }
}
