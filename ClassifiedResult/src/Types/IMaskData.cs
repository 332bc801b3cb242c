namespace ClassifiedResult.Types
{
    /// <summary>
    /// A single-channel byte mask addressed by (x, y).
    /// </summary>
    public interface IMaskData
    {
        int Width { get; }

        int Height { get; }

        byte this[int x, int y] { get; set; }
    }
}
