/*
 * Engine names passed as the first argument to engine factory calls.
 */
namespace ChemiSemSal.EdsAnalysis
{
    internal static class EngineNames
    {
        public static readonly string QuantEngineName = "Quant";
        public static readonly string GrossCountEngineName = "GrossCount";
    }
}
