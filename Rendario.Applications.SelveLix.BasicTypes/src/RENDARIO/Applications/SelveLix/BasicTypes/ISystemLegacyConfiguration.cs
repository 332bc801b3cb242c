/*
 * Exposes five read-write double properties and nothing else.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public interface ISystemLegacyConfiguration
    {
        double A { get; set; }
        double B { get; set; }
        double C { get; set; }
        double D { get; set; }
        double E { get; set; }
    }
}
