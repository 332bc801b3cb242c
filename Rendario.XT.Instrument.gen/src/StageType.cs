namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     Defines the supported stage types
    public enum StageType
    {
        /// <summary>
        /// Implicit values 0, 1 and 2 follow declaration order, so insert new types only at the
        /// end.
        /// </summary>
        enStageType_BulkStage, enStageType_FlipStage, enStageType_Compustage
    }
}
