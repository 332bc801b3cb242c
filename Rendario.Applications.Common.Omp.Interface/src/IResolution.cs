namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// A scan resolution in pixels.
    /// </summary>
    public interface IResolution
    {
        int X { get; }

        int Y { get; }
    }
}
