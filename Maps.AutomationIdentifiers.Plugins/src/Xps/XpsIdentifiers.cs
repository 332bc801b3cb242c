/*
 * Defines string constants for three XPS-related controls and for the fields and buttons inside
 * them. The three control constants begin with the literal Sem, while all the other constants
 * begin with nameof(MapsUI), which yields MapsUI. So XpsDataControl is
 * SemXpsIdentifiersXpsDataControl, but XpsDataNameTextBox is
 * MapsUIXpsIdentifiersXpsDataNameTextBox. Both forms then append the class name and the member
 * name.
 */
namespace Maps.AutomationIdentifiers.Plugins.Xps
{
    /// <summary>
    /// Renaming this class changes every value here, since nameof(XpsIdentifiers) is part of each
    /// one, but the Sem literal does not follow any rename.
    /// </summary>
    public static class XpsIdentifiers
    {
        /// <summary>
        /// Unlike the members below, the prefix here is a fixed literal, so it stays Sem even if
        /// the MapsUI symbol is renamed.
        /// </summary>
        public const string XpsDataControl = "Sem" + nameof(XpsIdentifiers) + nameof(XpsDataControl); //// Specific to XpsControl
        public const string LineScanControl = "Sem" + nameof(XpsIdentifiers) + nameof(LineScanControl); //// Specific to LineScanControl
        public const string SnapMapControl = "Sem" + nameof(XpsIdentifiers) + nameof(SnapMapControl); //// Specific to SnapMapControl

        //// Specific to `XpsControl.xaml`
        public const string XpsDataNameTextBox = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataNameTextBox);
        public const string XpsDataNotesTextBox = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataNotesTextBox);
        public const string XpsDataColor = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataColor);
        public const string XpsDataStageXValueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataStageXValueLabel);
        public const string XpsDataStageYValueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataStageYValueLabel);
        public const string XpsDataTechniqueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataTechniqueLabel);
        public const string XpsDataSpectra = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataSpectra);
        public const string XpsDataPeakTableButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataPeakTableButton);
        public const string XpsDataVgpButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataVgpButton);
        public const string XpsDataSpectrumImageButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataSpectrumImageButton);
        public const string XpsDataSpectrumChartButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataSpectrumChartButton);

        //// Specific to `LineScanControl.xaml`
        public const string LineScanNameTextBox = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanNameTextBox);
        public const string LineScanNotesTextBox = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanNotesTextBox);
        public const string LineScanColor = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanColor);
        public const string LineScanStageXValueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanStageXValueLabel);
        public const string LineScanStageYValueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanStageYValueLabel);
        public const string LineScanTechniqueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanTechniqueLabel);
        public const string LineScanSpectra = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanSpectra);
        public const string LineScanProfiles = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanProfiles);
        public const string LineScanPeakTableButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanPeakTableButton);
        public const string LineScanVgpButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanVgpButton);
        public const string LineScanSpectrumImageButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanSpectrumImageButton);
        public const string LineScanSpectrumChartButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanSpectrumChartButton);
        public const string LineScanProfileImageButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanProfileImageButton);
        public const string LineScanProfileChartButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(LineScanProfileChartButton);

        //// Specific to `SnapMapControl.xaml`
        public const string SnapMapTechniqueLabel = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(SnapMapTechniqueLabel);

        public const string SnapMapVgpButton = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(SnapMapVgpButton);
        /// <summary>
        /// The magnified control takes the MapsUI prefix rather than the Sem prefix of the three
        /// controls at the top, giving MapsUIXpsIdentifiersXpsDataMagnifiedControl.
        /// </summary>
        public const string XpsDataMagnifiedControl = nameof(MapsUI) + nameof(XpsIdentifiers) + nameof(XpsDataMagnifiedControl); //// Specific to `XpsControl.Magnified.xaml`
    }
}
