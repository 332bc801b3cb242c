/*
 * Lists three named choices of atomic number correction for X-ray analysis.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public enum AtomicNumberCorrectionMethod
    {
        DuncumbReed,
        LoveScott,
        BrownPhiRhoZ
    }
}
