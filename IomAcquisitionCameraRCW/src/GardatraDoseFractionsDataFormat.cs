/*
 * Lists dose fraction data formats as the integers 0 to 5; these cross COM as plain integers, so
 * renumbering changes what the native side receives.
 */
namespace IomAcquisitionCameraRCW {
public enum GardatraDoseFractionsDataFormat {
    GardatraDoseFractionsDataFormat_Uncorrected = 0,
    GardatraDoseFractionsDataFormat_UncorrectedPacked = 1,
    GardatraDoseFractionsDataFormat_Corrected = 2,
    enGardatraDoseFractionsDataFormat_DriftCorrectedIntegratedImageOnly = 3,
    enGardatraDoseFractionsDataFormat_MovieAndIntegratedImage = 4,
    enGardatraDoseFractionsDataFormat_MovieOnly = 5
}
}
