using System;
using BitMiracle.LibTiff.Classic;

namespace Maps.Common.Utils
{
    /// <summary>
    /// While alive, makes LibTiff know the instrument metadata tag (34683, text), so that it can be
    /// written and read back.
    /// </summary>
    public sealed class RendarioTiffTagExtender : IDisposable
    {
        public const int MetadataTag = 34683;

        private readonly Tiff.TiffExtendProc parentExtender;

        public RendarioTiffTagExtender()
        {
            parentExtender = Tiff.SetTagExtender(Extend);
        }

        private void Extend(Tiff tiff)
        {
            tiff.MergeFieldInfo(new[] { new TiffFieldInfo((TiffTag)MetadataTag, -1, -1, TiffType.ASCII, FieldBit.Custom, true, false, "RendarioMetadata") }, 1);
            parentExtender?.Invoke(tiff);
        }

        public void Dispose()
        {
            Tiff.SetTagExtender(parentExtender);
        }
    }
}
