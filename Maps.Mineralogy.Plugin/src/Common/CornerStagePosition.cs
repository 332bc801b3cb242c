namespace Maps.Mineralogy.Plugin.Common
{
    using Rendario.Applications.SelveLix.BasicTypes.Models;
    using Rendario.Applications.Perseus.Base.Types;

    /// <summary>
    /// A corner stage position.
    /// </summary>
    public class CornerStagePosition
    {
        /// <summary>
        /// Gets the position on the stage.
        /// </summary>
        public Position Position { get; }

        /// <summary>
        /// Gets which corner of the stage this position represents.
        /// </summary>
        public StagePosition.CornerPosition CornerPosition { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CornerStagePosition"/> class.
        /// </summary>
        /// <param name="position">Position on stage.</param>
        /// <param name="cornerPosition">Corner this position represents.</param>
        public CornerStagePosition(Position position, StagePosition.CornerPosition cornerPosition)
        {
            // Pairs a stage position with the stage corner it marks.
            this.Position = position;
            this.CornerPosition = cornerPosition;
        }
    }
}
