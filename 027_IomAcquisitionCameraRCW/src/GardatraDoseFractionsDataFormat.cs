namespace IomAcquisitionCameraRCW {
/// <summary>
/// The values are the native integers, so keep them unchanged when renaming members.
/// </summary>
public enum GardatraDoseFractionsDataFormat {
    GardatraDoseFractionsDataFormat_Uncorrected = 0,
    GardatraDoseFractionsDataFormat_UncorrectedPacked = 1,
    GardatraDoseFractionsDataFormat_Corrected = 2,
}
}
