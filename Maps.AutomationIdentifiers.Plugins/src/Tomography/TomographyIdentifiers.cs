/*
 * Provides string constants for tomography menu items and for the controls of a batch position
 * layer and a batch position area annotation. Each value joins nameof(Tomography), the class name
 * and the member name, so TomographyMenuItem becomes
 * TomographyTomographyIdentifiersTomographyMenuItem. These are compile-time constants, so changing
 * a name changes the value, and callers built against the old value keep it until they are
 * recompiled.
 */
namespace Maps.AutomationIdentifiers.Plugins.Tomography
{
    /// <summary>
    /// Every value shares the prefix TomographyTomographyIdentifiers and ends with its member name.
    /// C# forbids two members with the same name in one class, so no two values here can be equal.
    /// </summary>
    public static class TomographyIdentifiers
    {
        //// Defined at the top-level to provide a consistent MenuItem for opening a BatchPositionListControl
        public const string TomographyMenuItem = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(TomographyMenuItem);
        /// <summary>
        /// The three import menu items differ only in the middle of their names, giving for
        /// instance TomographyTomographyIdentifiersImportTomographyPresetsMenuItem.
        /// </summary>
        public const string ImportTomographyPresetsMenuItem = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(ImportTomographyPresetsMenuItem);
        public const string ImportTomographyTilingCorrectionsMenuItem = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(ImportTomographyTilingCorrectionsMenuItem);
        public const string ImportTomographyBatchPositionsMenuItem = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(ImportTomographyBatchPositionsMenuItem);

        //// Specific to TomographyBatchPositionLayerControl.xaml
        public const string BatchPositionLayerGroupControl = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(BatchPositionLayerGroupControl);
        public const string CommentValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(CommentValueLabel);
        public const string DefocusValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(DefocusValueLabel);
        public const string DefocusValueRangeLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(DefocusValueRangeLabel);
        public const string StatusValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StatusValueLabel);
        public const string InstrumentModeValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(InstrumentModeValueLabel);
        public const string LowDoseCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(LowDoseCheckBox);
        public const string UsePhasePlateCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(UsePhasePlateCheckBox);
        public const string StageXValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageXValueLabel);
        public const string StageYValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageYValueLabel);
        public const string StageZValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageZValueLabel);
        /// <summary>
        /// Stage Z and stage alpha each get a separate label constant and checkbox constant, while
        /// stage X and Y have only a label constant in this group.
        /// </summary>
        public const string StageZCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageZCheckBox);
        public const string StageAlphaValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageAlphaValueLabel);
        public const string StageAlphaCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(StageAlphaCheckBox);
        public const string DriveToButton = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(DriveToButton);

        //// Specific to TomographyBatchPositionAreaAnnotationControl.xaml
        public const string BatchPositionAreaAnnotationControl = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(BatchPositionAreaAnnotationControl);
        /// <summary>
        /// The Area prefix keeps this group's values apart from the layer group's:
        /// DefocusValueLabel yields TomographyTomographyIdentifiersDefocusValueLabel, while this
        /// yields TomographyTomographyIdentifiersAreaDefocusValueLabel.
        /// </summary>
        public const string AreaDefocusValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaDefocusValueLabel);
        public const string AreaStageXValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageXValueLabel);
        public const string AreaStageYValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageYValueLabel);
        public const string AreaStageZValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageZValueLabel);
        public const string AreaStageZCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageZCheckBox);
        public const string AreaStageAlphaValueLabel = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageAlphaValueLabel);
        public const string AreaStageAlphaCheckBox = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaStageAlphaCheckBox);
        /// <summary>
        /// AreaDriveToButton pairs with DriveToButton above, and the two strings differ only by the
        /// Area text.
        /// </summary>
        public const string AreaDriveToButton = nameof(Tomography) + nameof(TomographyIdentifiers) + nameof(AreaDriveToButton);
    }
}
