/*
 * Immutable bundle of position, size and two separate rotations used to create a preview tile
 * layer; every value goes through the constructor, and the private setters keep it from changing
 * afterwards.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public class PreviewTileLayerCreationParameters
    {
        public Length X { get; private set; }
        public Length Y { get; private set; }
        /// <summary>
        /// LayerRotation and StageRotation are kept apart, and nothing here combines them.
        /// </summary>
        public Angle LayerRotation { get; private set; }
        public Length Width { get; private set; }
        public Length Height { get; private set; }
        public Angle StageRotation { get; private set; }

        public PreviewTileLayerCreationParameters(Length x, Length y, Angle layerRotation, Length width, Length height, Angle stageRotation)
        {
            X = x;
            Y = y;
            LayerRotation = layerRotation;
            Width = width;
            Height = height;
            StageRotation = stageRotation;
        }
    }
}
