namespace ChemiSemSal.EdsAcquisition.Interface
{
    /// <summary>
    /// Counts reported for a tile acquisition.
    /// </summary>
    public interface IAcquiredData
    {
        long TotalCounts { get; }

        uint CountRate { get; }
    }
}
