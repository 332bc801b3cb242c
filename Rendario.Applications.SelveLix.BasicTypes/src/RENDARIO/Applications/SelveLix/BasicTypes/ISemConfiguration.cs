/*
 * Describes a SEM setup by beam voltage in kV, X-ray detector and SEM type.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public interface ISemConfiguration
    {
        double BeamVoltageKV { get; }

        string XrayDetector { get; }

        string SemType { get; }
    }
}
