/*
 * Bundles the inputs for one render: a source rectangle, the Graphics target and a destination
 * rectangle. The constructor sets them once and takes them in that order.
 */
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.ProcessedResultsRendering
{
    public class RenderParams
    {
        #region Constructors

        public RenderParams(Rectangle sourceArea, Graphics graphics, Rectangle destinationArea)
        {
            Graphics = graphics;
            SourceArea = sourceArea;
            DestinationArea = destinationArea;
        }

        #endregion

        #region Properties

        public Rectangle SourceArea { get; private set; }

        public Graphics Graphics { get; private set; }

        public Rectangle DestinationArea { get; private set; }

        #endregion
    }
}
