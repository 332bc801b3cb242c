/*
 * Lists the two ways limits can be evaluated for a move, numbered 0 and 1.
 */
namespace Rendario.XT.Instrument.gen {
    public enum LimitsEvaluationStrategy {
        
        LimitsEvaluationStrategy_MoveOnlyWithinLimits = 0,
        
        LimitsEvaluationStrategy_MoveToLimits = 1,
    }
}
