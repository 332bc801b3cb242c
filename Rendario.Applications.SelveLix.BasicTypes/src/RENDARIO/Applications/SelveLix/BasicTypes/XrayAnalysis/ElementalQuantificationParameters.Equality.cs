/*
 * Gives the quantification settings value equality. Two instances are equal when every correction
 * switch, threshold and method choice matches, and Equals and GetHashCode both follow the
 * operator.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public sealed partial class ElementalQuantificationParameters
    {
        public static bool operator ==(ElementalQuantificationParameters left, ElementalQuantificationParameters right)
        {
            // This also covers the case where both sides are null, which counts as equal.
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            // At most one side can be null at this point, so the pair differs.
            if (left is null || right is null)
            {
                return false;
            }

            // The doubles are compared with Equals rather than ==, so two NaN values count as
            // equal here, although == would call them different.
            return left.EnableCorrections == right.EnableCorrections
                   && left.TakeoffAngle.Equals(right.TakeoffAngle)
                   && left.ElementMinimumConcentration.Equals(right.ElementMinimumConcentration)
                   && left.NormaliseZafCorrectedResult == right.NormaliseZafCorrectedResult
                   && left.MinimumRawCarbonConcentration.Equals(right.MinimumRawCarbonConcentration)
                   && left.UseTwoPassZafCorrections == right.UseTwoPassZafCorrections
                   && left.ApplyZafToCarbon == right.ApplyZafToCarbon
                   && left.AtomicNumberCorrectionMethod == right.AtomicNumberCorrectionMethod
                   && left.AbsorptionCorrectionMethod == right.AbsorptionCorrectionMethod
                   && left.PathLengthMethod == right.PathLengthMethod
                   && left.Phi0EquationMethod == right.Phi0EquationMethod
                   && left.FluorescenceCorrectionMethod == right.FluorescenceCorrectionMethod
                   && left.BackscatterCoefficientMethod == right.BackscatterCoefficientMethod
                   && left.MeanIonizationPotentialMethod == right.MeanIonizationPotentialMethod;
        }

        public override bool Equals(object obj)
        {
            // A null or an object of another type gives false before the operator runs.
            return obj is ElementalQuantificationParameters other && this == other;
        }

        public override int GetHashCode()
        {
            // The hash uses only three of the compared members. Equal instances therefore always
            // hash alike, while instances that differ only in other members share a hash.
            return TakeoffAngle.GetHashCode() ^ ElementMinimumConcentration.GetHashCode() ^ (int)AbsorptionCorrectionMethod;
        }
    }
}
