/*
 * Stage axes as bit flags, X=1 up to B=16, plus named combinations. For example,
 * XAndYAndZStageAxes is 1|2|4 = 7, and all five axes make 31. The XStageAxis-style names alias the
 * single bits, and no member is 0.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    [System.Flags]
    public enum StageAxisMask
    {
        X = 1,
        Y = 2,
        Z = 4,
        A = 8,
        B = 16,
        XStageAxis = X,
        YStageAxis = Y,
        ZStageAxis = Z,
        AStageAxis = A,
        BStageAxis = B,
        AAndBStageAxes = A | B,
        XAndYStageAxes = X | Y,
        XAndZStageAxes = X | Z,
        YAndZStageAxes = Y | Z,
        XAndYAndZStageAxes = X | Y | Z,
        XAndYAndAStageAxes = X | Y | A,
        XAndYAndBStageAxes = X | Y | B,
        XAndZAndAStageAxes = X | Z | A,
        XAndZAndBStageAxes = X | Z | B,
        YAndZAndAStageAxes = Y | Z | A,
        YAndZAndBStageAxes = Y | Z | B,
        XAndYAndZAndAStageAxes = X | Y | Z | A,
        XAndYAndZAndAAndBStageAxes = X | Y | Z | A | B
    }
}
