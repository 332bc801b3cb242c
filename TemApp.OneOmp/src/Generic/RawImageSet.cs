/*
 * Base for numbered image sets. The IRawImageSet members are implemented explicitly and forward to
 * protected abstract members, and derived classes get shared helpers for range checks, 16-bit
 * conversion and logging.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Imaging;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.Generic
{
    public abstract class RawImageSet : DisposableObjectBase, IRawImageSet
    {
        RawImage IRawImageSet.GetImage(int imageNr)
        {
            return GetImage(imageNr);
        }

        int IRawImageSet.NumberOfImages => NumberOfImages;

        protected abstract int NumberOfImages { get; }

        protected abstract RawImage GetImage(int imageNr);

        protected LogMessage Log { get; }

        protected RawImageSet()
        {
            // GetType returns the runtime derived type, so log entries name the concrete set.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        protected void ConvertTo16BitsIfNeeded(ref RawImage image)
        {
            RawImageHelper.ConvertTo16BitsIfNeeded(ref image);
        }

        protected void ThrowIfImageNrOutOfRange(int imageNr)
        {
            // Valid indices run from 0 to NumberOfImages - 1; with 4 images the bounds passed are
            // 0 and 3.
            imageNr.ThrowWhenOutOfRange(0, NumberOfImages - 1, nameof(imageNr));
        }
    }
}
