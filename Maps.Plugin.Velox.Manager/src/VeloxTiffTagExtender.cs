using System;
using BitMiracle.LibTiff.Classic;

namespace Maps.Plugin.Velox.Manager
{
    /// <summary>
    /// Encapsulates procedures for preparation that allow reading of velox tif tags.
    /// It provide functions for injecting/restoring extender callback function that are
    /// responsible for returning velox tif tags during Tiff.Open.
    /// </summary>
    internal sealed class VeloxTiffTagExtender : IDisposable
    {
        #region Tif Tag constants
        /// <summary>
        /// DeltaX image property (aka Pixel size X)
        /// </summary>
        public const TiffTag DeltaXTag = (TiffTag)65450;

        /// <summary>
        /// DeltaY image property (aka Pixel size Y)
        /// </summary>
        public const TiffTag DeltaYTag = (TiffTag)65451;

        /// <summary>
        /// ImageResolutionUnit image property. Can hold values 2 and 3 for inch and cm, respectivelly.
        /// Maps works with inch units.
        /// </summary>
        public const TiffTag ResolutionUnitTag = (TiffTag)65452;
        #endregion

        #region Tiff extender
        /// <summary>
        /// Array of Extension of the standard field information that contains information about
        /// velox specific tif tags.
        /// </summary>
        private static readonly TiffFieldInfo[] tiffFieldInfo = new TiffFieldInfo[]
          {
              // Image tags.
              new TiffFieldInfo(DeltaXTag, 1, 1, TiffType.RATIONAL, FieldBit.Custom, false, false, "XPixelsPerUnit"),
              new TiffFieldInfo(DeltaYTag, 1, 1, TiffType.RATIONAL, FieldBit.Custom, false, false, "YPixelsPerUnit"),
              new TiffFieldInfo(ResolutionUnitTag, 1, 1, TiffType.SHORT, FieldBit.Custom, false, false, "ResolutionUnit")
          };

        /// <summary>
        /// reference to parent tag extender callback function that needs to be restored
        /// after the current tag extender is restored.
        /// </summary>
        private Tiff.TiffExtendProc parentExtender;

        /// <summary>
        /// Default constructor.
        /// Injects require tag extender functionality.
        /// </summary>
        public VeloxTiffTagExtender()
        {
            this.InjectTiffTagExtender();
        }

        /// <summary>
        /// Callback function invoked during Tiff.Open functions.
        /// Proivdes speciric velox tif tags.
        /// </summary>
        /// <param name="tif"></param>
        public void TagExtenderCallback(Tiff tif)
        {
            // Registers the three custom tag definitions on every opened file, so GetField and
            // SetField accept them.
            tif.MergeFieldInfo(tiffFieldInfo, tiffFieldInfo.Length);

            // must pass down the stack so others can behave properly
            this.parentExtender?.Invoke(tif);
        }

        /// <summary>
        /// Injects tag extender by storing current tag extender function and setting new callback function
        /// that handles velox tif tags.
        /// </summary>
        private void InjectTiffTagExtender()
        {
            // SetTagExtender is process-wide and returns the previous extender. Instances nest
            // correctly only when disposed in reverse order of creation.
            this.parentExtender = Tiff.SetTagExtender(TagExtenderCallback);
        }

        /// <summary>
        /// Restores tag extender to the previously stored tag extender callback function.
        /// </summary>
        private void RestorePreviousTagExtender()
        {
            // A null parent means nothing is restored, so this instance's callback stays
            // registered after disposal.
            if (this.parentExtender != null)
            {
                // when we're done restore the parent extender
                Tiff.SetTagExtender(this.parentExtender);
                this.parentExtender = null;
            }
        }

        /// <summary>
        /// Restores previous tag extender function.
        /// Calls <seealso cref="RestorePreviousTagExtender"/> to restore
        /// the previous extension tag scheme.
        /// </summary>
        public void Dispose()
        {
            this.RestorePreviousTagExtender();
        }
        #endregion
    }
}
