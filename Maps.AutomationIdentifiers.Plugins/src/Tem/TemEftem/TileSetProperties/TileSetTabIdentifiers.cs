/*
 * Holds string constants for the tile set section's controls, each made by joining nameof results
 * for Tem, TemEftem, the class and the member, so CameraComboBox evaluates to
 * TemTemEftemTileSetTabIdentifiersCameraComboBox.
 */
namespace Maps.AutomationIdentifiers.Plugins.Tem.TemEftem.TileSetProperties
{
    public static class TileSetTabIdentifiers
    {
        //// Specific to TileSet section of EftemTileSetControl.xaml
        public const string TileSetTypeLabel = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(TileSetTypeLabel);
        public const string CameraComboBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(CameraComboBox);
        /// <summary>
        /// OverlapXTextBox and OverlapYTextBox stay distinct only through the X or Y in their
        /// member names, since the rest of each string is shared.
        /// </summary>
        public const string OverlapXTextBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(OverlapXTextBox);
        public const string OverlapYTextBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(OverlapYTextBox);
        public const string ResolutionComboBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(ResolutionComboBox);
        public const string MagnificationComboBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(MagnificationComboBox);
        public const string ExposureTimeTextBox = nameof(Tem) + nameof(TemEftem) + nameof(TileSetTabIdentifiers) + nameof(ExposureTimeTextBox);
    }
}
