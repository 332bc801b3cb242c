namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     Specifies the position to be used when applying the spot alignment. Either beam
    //     shift or optics index might be used.
    public enum SpotAlignmentIndexType
    {
        /// <summary>
        /// Value 0; position in the list sets the number, so keep this member first.
        /// </summary>
        enSpotAlignmentBeam,   // Use the beam shift position as reference.
        enSpotAlignmentOpticsIndex   // Use the optics index as reference.
    }
}
