namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
    using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
    using Rendario.Applications.SelveLix.ProcessingTypes;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using SelveLixModel.Measurements.Maps;

    /// <summary>
    /// An object that calculates the classification result based on a number of inputs.
    /// </summary>
    public class ClassificationResultCalculator : IClassificationResultCalculator
    {
        /// <summary>
        /// The underlying compositional flatten engine.
        /// </summary>
        private ICompositionalFlattenEngine compositionalFlattenEngine;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationResultCalculator"/> class.
        /// </summary>
        /// <param name="compositionalFlattenEngine">The underlying engine Nano uses to classify points.</param>
        /// <seealso cref="ClassificationResultCalculator"/>
        public ClassificationResultCalculator(ICompositionalFlattenEngine compositionalFlattenEngine)
        {
            this.compositionalFlattenEngine = compositionalFlattenEngine;
        }

        /// <inheritdoc />
        public Interfaces.IClassificationResult Calculate(IMineralCombinationMatch mineralMatch, ISpectrum measuredSpectrum, double edsDwellTimeMs, double xRaySpacingInUm)
        {
            // The collection area is the square of the X-ray spacing; a 2 µm spacing gives 4 µm².
            var collectionAreaInUm2 = Math.Pow(xRaySpacingInUm, 2);

            // One shared placeholder position is used because only the spectrum and match decide
            // the classification.
            var classifiedPoint = PointClassificationResult.Create(
                this.compositionalFlattenEngine,
                xrayPosition,
                new System.Collections.Generic.List<IMineralCombinationMatch> { mineralMatch },
                measuredSpectrum,
                edsDwellTimeMs,
                collectionAreaInUm2);

            // No mineral concentrations means the match gave nothing usable, so the result is
            // reported as unknown.
            if (classifiedPoint.RawMineralConcentrations.Count == 0)
            {
                return ClassificationResult.CreateUnknownResult();
            }

            return new ClassificationResult(classifiedPoint);
        }

        private static readonly UnmeasuredXRayPosition xrayPosition =
            new UnmeasuredXRayPosition(new System.Drawing.Point(), new ImageRegion(new System.Drawing.Rectangle()));
    }
}
