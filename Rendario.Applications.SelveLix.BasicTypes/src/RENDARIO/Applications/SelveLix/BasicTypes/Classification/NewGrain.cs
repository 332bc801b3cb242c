namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    using System.Collections.Generic;
    using System.Drawing;
    using Models;
    using Rendario.Applications.SelveLix.Report.Types;

    /// <summary>
    /// Contains the grain data from the classification step that has not had
    /// final particle / parent resolution run over it.
    /// </summary>
    public struct NewGrain
    {
        public Grain Grain { get; set; }

        public Point[] DenseGrainPerimeter { get; set; }

        public IReadOnlyCollection<IDominantPoint> Regions { get; set; }

        public IReadOnlyDictionary<IDominantPoint, LengthMicrons>  Associations { get; set; }
    }
}
