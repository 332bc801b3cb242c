namespace Maps.Mineralogy.Plugin.Common
{
    using Rendario.Applications.SelveLix.BasicTypes;
    using Rendario.Applications.SelveLix.ProcessingTypes;
    using Maps.Mineralogy.Plugin.Common.Interfaces;

    /// <summary>
    /// An object that represents a classification.
    /// </summary>
    public class ClassificationResult : IClassificationResult
    {
        /// <summary>
        /// Gets the name of the solid solution the majority of the mineral combination resides in.
        /// </summary>
        public SolidSolutionName SolidSolutionName { get; }

        /// <summary>
        /// Gets a value indicating whether the result is effectively unknown.
        /// </summary>
        public bool IsUnknown { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationResult"/> class.
        /// </summary>
        private ClassificationResult()
        {
            // An unknown result never sets a solid solution name, so it keeps its default value.
            this.IsUnknown = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ClassificationResult"/> class.
        /// </summary>
        /// <param name="classifiedPoint">The underlying classified point from Nano code.</param>
        public ClassificationResult(IClassifiedPoint classifiedPoint)
        {
            this.IsUnknown = false;
            // Requires the classified point to have a dominant compositional range.
            this.SolidSolutionName = classifiedPoint.DominantCompositionalRange.EncompassingSolidSolution;
        }

        /// <summary>
        /// Creates a classification result that represents an unknown classification.
        /// </summary>
        /// <returns>An unknown classification result.</returns>
        public static ClassificationResult CreateUnknownResult()
        {
            return new ClassificationResult();
        }
    }
}
