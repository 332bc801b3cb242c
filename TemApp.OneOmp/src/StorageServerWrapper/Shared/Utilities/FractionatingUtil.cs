using Rendario.Applications.Common.Omp.Interface;
using static System.Math;
using static System.IO.Path;
using static TemApp.OneOmp.Constants;

namespace StorageServerWrapper.Shared.Utilities
{
    /// <summary>
    /// Configuration utilities for MRC/EER fractionating files
    /// </summary>
    public static class FractionatingUtil
    {
        public const ushort DefaultBytesPerPixel = 2;
        public const string MRCExtension = ".mrc";
        public const string EERExtension = ".eer";

        /// <summary>
        /// Calculates the MRC or EER file name as specified in the requirements
        /// </summary>
        /// <param name="fractionStorageParameters"></param>
        /// <param name="isEer"></param>
        /// <param name="acquisitionId"></param>
        /// <returns>Full name of the file for storing fractions</returns>
        public static string GetOffloadJobFileName(IImageStorageParameters fractionStorageParameters, bool isEer, string acquisitionId = null)
        {
            string fileName;
            // With no parameters or no path set, the name is relative to the current directory.
            var path = !string.IsNullOrEmpty(fractionStorageParameters?.Path) ? fractionStorageParameters.Path : string.Empty;
            if (fractionStorageParameters != null)
            {
                if (string.IsNullOrEmpty(fractionStorageParameters.FileNamePrefix))
                    throw new System.ArgumentException("FractionStorageParameters.FileNamePrefix can not be empty", "FileNamePrefix");

                var fractionsPostFix = isEer ? EERPostFix : FractionsPostFix;
                // The prefix is required; the postfix depends on the format, e.g. prefix "Run1"
                // with the EER postfix gives "Run1" + EERPostFix + ".eer".
                fileName = fractionStorageParameters.FileNamePrefix + fractionsPostFix;
            }
            else
            {
                if (string.IsNullOrEmpty(acquisitionId))
                    throw new System.ArgumentException("Without FractionStorageParameters you need to specify an acquisitionId", "acquisitionId");

                // Without parameters, the acquisition id is used as the bare file name.
                fileName = acquisitionId;
            }

            var extension = isEer ? EERExtension : MRCExtension;
            return Combine(path, fileName + extension);
        }

        /// <summary>
        /// Calculates the needed storage space using the specified requirements
        /// </summary>
        /// <param name="acqParams">Specifies AreaOfInterest and <see cref="IFractionationType.NumberOfFractions"/></param>
        /// <param name="bytesPerPixel">2 by default</param>
        /// <returns>Needed storage space with additional head room</returns>
        public static long NeededStorageSpace(ICameraAcqParams acqParams, ushort bytesPerPixel = DefaultBytesPerPixel)
        {
            // Abs makes the size independent of the corner order, e.g. Left 4096, Right 0 gives a
            // width of 4096.
            long width = Abs(acqParams.Readout.Area.Right - acqParams.Readout.Area.Left);
            long height = Abs(acqParams.Readout.Area.Bottom - acqParams.Readout.Area.Top);
            // The cast assumes the acquisition parameters also implement IFractionatingParams;
            // otherwise InvalidCastException is thrown.
            long numberOfFractions = ((IFractionatingParams)acqParams).FractionationType.NumberOfFractions;

            // Size of a single frame times the number of fractions
            long neededStorageSpaceInBytes = width * height * numberOfFractions * bytesPerPixel;

            // Additional head room of 10MB
            neededStorageSpaceInBytes += 10L * 1024 * 1024;

            // For example, 4096 x 4096 x 10 fractions x 2 bytes = 335,544,320 bytes, plus
            // 10,485,760 bytes of head room = 346,030,080 bytes.
            return neededStorageSpaceInBytes;
        }
    }
}
