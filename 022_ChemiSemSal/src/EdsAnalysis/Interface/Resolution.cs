namespace ChemiSemSal.EdsAnalysis.Interface
{
    /// <summary>
    /// Gray8 is one byte per pixel, Gray16 two, Bgr24 three in blue-green-red order.
    /// </summary>
    public enum PixelFormat
    {
        Gray8,
        Gray16,
        Bgr24,
    }

    public enum QuantMapsType
    {
        AtomicPercentage,
        WeightPercentage,
    }
}
