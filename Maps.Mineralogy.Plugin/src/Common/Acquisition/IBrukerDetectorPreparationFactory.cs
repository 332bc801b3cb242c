/*
 * Declares a factory that hands out a new detector-preparation object on each Create call.
 */
namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IBrukerDetectorPreparationFactory
    {
        IBrukerDetectorPreparation Create();
    }
}
