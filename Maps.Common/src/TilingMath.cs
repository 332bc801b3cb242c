using Rendario.Types;

namespace Maps.Common.TilingMath
{
    /// <summary>
    /// Sizes of tile grids on the stage.
    /// </summary>
    public static class StagePositioning
    {
        /// <summary>
        /// The stage distance a row or column of tiles covers: the tiles' field size each, less the
        /// overlap (a fraction of the field size) between neighbours.
        /// </summary>
        public static Length GetTotalSize(int tiles, Length fieldSize, double overlap)
        {
            double field = fieldSize.GetValue(LinearUnit.Meters);
            double total = tiles <= 0 ? 0 : tiles * field - (tiles - 1) * overlap * field;
            return new Length(total, LinearUnit.Meters);
        }
    }
}
