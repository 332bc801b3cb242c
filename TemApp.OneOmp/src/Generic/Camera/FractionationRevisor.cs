/*
 * Moves fractionation settings between acquisition parameters and a fractionating camera context
 * in both directions, and picks the file format for stored fractions. SetFractionationToContext
 * writes the parameters into the context; GetFractionationFromContext reads them back. Both rely
 * on DetermineFileFormat for the format.
 */
namespace TemApp.OneOmp.Generic.Camera
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Types;

    public class FractionationRevisor<TCameraAcqParams, TCameraContext> : Revisor<TCameraAcqParams, TCameraContext>
        where TCameraAcqParams : class, ICameraAcqParams, IFractionatingParams
        where TCameraContext : class, IFractionatingCameraContext
    {
        protected virtual void SetFractionationToContext(TCameraAcqParams acqParams, TCameraContext context, string additionalCameraDescription = null)
        {
            // Fractionation applies only when intermediate images are read out and a type is
            // chosen; otherwise the context's fractionation is cleared.
            if(acqParams.Readout.IntermediateImages && acqParams.FractionationType is not null)
            {
                VerifyFractionationType(acqParams.CameraDetector, acqParams.FractionationType, additionalCameraDescription);

                context.Fractionation = acqParams.FractionationType;

                if(acqParams.FractionStorageParameters is not null)
                {
                    // The format is set on the storage parameters before they are given to the
                    // context.
                    acqParams.FractionStorageParameters.FileFormat = DetermineFileFormat(acqParams);
                    context.FractionStorageParameters = acqParams.FractionStorageParameters;
                }
            }
            else
            {
                context.Fractionation = null;
            }

        }

        protected virtual void GetFractionationFromContext(TCameraAcqParams acqParams, TCameraContext context)
        {
            acqParams.FractionationType = context.Fractionation;

            if (acqParams.FractionStorageParameters is not null)
            {
                // Compression is read back first because DetermineFileFormat reads
                // EnableCompression.
                acqParams.FractionStorageParameters.EnableCompression = context.CompressionEnabled;
                acqParams.FractionStorageParameters.FileFormat = DetermineFileFormat(acqParams);
            }

        }

        protected virtual ImageFileFormat DetermineFileFormat(TCameraAcqParams acqParams)
        {
            // Hdf5 is the fallback. For example, equidistant fractionation with compression
            // enabled but no camera compression support stays Hdf5.
            var fileFormat = ImageFileFormat.Hdf5;

            if (acqParams.FractionationType is IEerFractionation)
            {
                fileFormat = ImageFileFormat.Eer;
            }
            else if(acqParams.FractionationType is IEquidistantFractionation && acqParams.CameraDetector.Fractionating.SupportsEquidistantFractionation)
            {
                IImageStorageParameters fractionStorageParameters = acqParams.FractionStorageParameters;
                // Tiff3D needs storage parameters, compression enabled and camera compression
                // support, all three.
                if (fractionStorageParameters is not null && fractionStorageParameters.EnableCompression && acqParams.CameraDetector.SupportsCompression)
                {
                    fileFormat = ImageFileFormat.Tiff3D;
                }
                
            }
            return fileFormat;
        }
    }
}
