/*
 * Groups the settings for elemental quantification: a switch for corrections, the takeoff angle,
 * concentration floors, ZAF options and the method chosen for each correction model. Instances are
 * mutable property bags. Clone yields an independent copy, and != is the negation of this type's
 * == operator.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public sealed partial class ElementalQuantificationParameters
    {
        /// <summary>
        /// A single shared instance with every property at its default. Its setters are public, so
        /// a change made through Empty is seen by every later reader of Empty.
        /// </summary>
        public static ElementalQuantificationParameters Empty { get; } = new ElementalQuantificationParameters();

        public bool EnableCorrections { get; set; }
        public double TakeoffAngle { get; set; } = 35.0d; // 35 degrees is the default
        /// <summary>
        /// Both concentration floors default to 0.05, and the element floor is stated in weight
        /// percent. The boolean options start false.
        /// </summary>
        public double ElementMinimumConcentration { get; set; } = 0.05; // in weight percent
        public bool NormaliseZafCorrectedResult { get; set; }
        public double MinimumRawCarbonConcentration { get; set; } = 0.05;
        public bool UseTwoPassZafCorrections { get; set; }
        public bool ApplyZafToCarbon { get; set; }
        public AtomicNumberCorrectionMethod AtomicNumberCorrectionMethod { get; set; }
        public AbsorptionCorrectionMethod AbsorptionCorrectionMethod { get; set; }
        public PathLengthMethod PathLengthMethod { get; set; }
        public Phi0EquationMethod Phi0EquationMethod { get; set; }
        public FluorescenceCorrectionMethod FluorescenceCorrectionMethod { get; set; }
        public BackscatterCoefficientMethod BackscatterCoefficientMethod { get; set; }
        public MeanIonizationPotentialMethod MeanIonizationPotentialMethod { get; set; }

        public static bool operator !=(ElementalQuantificationParameters left, ElementalQuantificationParameters right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Copies the fourteen settable properties declared above one by one. A property added to
        /// this class stays at its default in clones unless it is also copied here.
        /// </summary>
        public ElementalQuantificationParameters Clone()
        {
            return new ElementalQuantificationParameters
            {
                EnableCorrections = EnableCorrections,
                TakeoffAngle = TakeoffAngle,
                ElementMinimumConcentration = ElementMinimumConcentration,
                NormaliseZafCorrectedResult = NormaliseZafCorrectedResult,
                MinimumRawCarbonConcentration = MinimumRawCarbonConcentration,
                UseTwoPassZafCorrections = UseTwoPassZafCorrections,
                ApplyZafToCarbon = ApplyZafToCarbon,
                AtomicNumberCorrectionMethod = AtomicNumberCorrectionMethod,
                AbsorptionCorrectionMethod = AbsorptionCorrectionMethod,
                PathLengthMethod = PathLengthMethod,
                Phi0EquationMethod = Phi0EquationMethod,
                FluorescenceCorrectionMethod = FluorescenceCorrectionMethod,
                BackscatterCoefficientMethod = BackscatterCoefficientMethod,
                MeanIonizationPotentialMethod = MeanIonizationPotentialMethod
            };
        }
    }
}
