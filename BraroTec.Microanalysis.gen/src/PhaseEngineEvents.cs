/*
 * Declares one event code, PhaseEngineAnalysisDone, with value 0.
 */
namespace BraroTec.Microanalysis.gen
{
    public enum PhaseEngineEvents
    {

        PhaseEngineAnalysisDone = 0,
    }
}
