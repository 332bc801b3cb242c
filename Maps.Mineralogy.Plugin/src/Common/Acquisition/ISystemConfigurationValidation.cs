/*
 * Declares a check of system type, detector type and high voltage before acquisition.
 */
namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface ISystemConfigurationValidation
    {
        void ValidateAcquisitionParametersBandAid(string systemType, BrukerDetectorType brukerDetectorType, double highVoltageInKv);
    }
}
