/*
 * Produces a string path for a grain and exposes an external perimeter generator.
 */
namespace ImageProcessing.GrainProcessing;
public interface IGrainPathCalculator
{
    IExternalPerimeterGenerator ExternalPerimeterGenerator { get; }
    string GeneratePath(IGrainPathInputData targetGrain);
}
