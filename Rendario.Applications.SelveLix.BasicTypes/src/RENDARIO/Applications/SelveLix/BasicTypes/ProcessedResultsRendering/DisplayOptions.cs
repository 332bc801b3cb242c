using Rendario.Applications.SelveLix.BasicTypes.Models.Colour;
using Welteren.Utils.Common.ColorHelpers;
using Welteren.BasicTypes.Extensions;

namespace Rendario.Applications.SelveLix.BasicTypes.ProcessedResultsRendering
{
    /// <summary>
    /// Common interface to describe how processed SelveLix ImageDataResults should be 
    /// displayed, along with any other displayable SelveLix results data that uses DisplayOptionsModelBase.
    /// </summary>
    public abstract class DisplayOptions
    {
        /// <summary>
        /// Subclasses must supply the texture options, and they cannot be changed afterwards.
        /// </summary>
        protected DisplayOptions(TextureDisplayOptions textureDisplayOptions)
        {
            TextureDisplayOptions = textureDisplayOptions;
        }

        public TextureDisplayOptions TextureDisplayOptions { get; private set; }
    }
}
