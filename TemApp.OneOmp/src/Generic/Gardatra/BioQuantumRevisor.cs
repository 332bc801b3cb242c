/*
 * Copies BioQuantum acquisition parameters to and from a Gardatra direct-detection camera context,
 * on top of the generic fractionation handling of its base class. Setting parameters writes
 * electron counting, the root storage path, the fractionation and the super-resolution factor, and
 * always switches off integrated-image alignment. Fractionation with intermediate images needs
 * RootStoragePath, which is set through the IBioQuantumRevisor interface, before it is applied.
 */
namespace TemApp.OneOmp.Generic.Gardatra
{
    using System;

    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Types;

    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.Generic.Camera;
    using TemApp.OneOmp.Interfaces;

    public sealed class BioQuantumRevisor
        : FractionationRevisor
            <IBioQuantumAcqParams, IGardatraDirectDetectionCameraContext>,
          IBioQuantumRevisor<IGardatraDirectDetectionCameraContext>
    {
        private IConfigHelper ConfigHelper { get; }

        private string RootStoragePath { get; set; }

        public BioQuantumRevisor(IConfigHelper configHelper)
        {
            this.ConfigHelper = configHelper;
        }

        protected override void SetParametersToContext(
            IBioQuantumAcqParams acqParams,
            IGardatraDirectDetectionCameraContext context,
            bool continuousAcquisition)
        {
            base.SetParametersToContext(acqParams, context, continuousAcquisition);

            context.ElectronCounting = acqParams.ElectronCounting;
            // Alignment is forced off whatever acqParams holds, so reading the parameters back
            // after a set gives false for AlignIntegratedImage.
            context.AlignIntegratedImage = false;
            // Written before SetFractionationToContext, which throws when intermediate images are
            // requested and this path is still null.
            context.RootStoragePath = this.RootStoragePath;
            this.SetFractionationToContext(acqParams, context);

            context.StoredSuperResolutionFactor = acqParams.StoredSuperResolutionFactor;
        }

        protected override void GetParametersFromContext(
            IBioQuantumAcqParams acqParams,
            IGardatraDirectDetectionCameraContext context)
        {
            base.GetParametersFromContext(acqParams, context);

            acqParams.ElectronCounting = context.ElectronCounting;
            acqParams.AlignIntegratedImage = context.AlignIntegratedImage;
            this.GetFractionationFromContext(acqParams, context);
            acqParams.StoredSuperResolutionFactor = context.StoredSuperResolutionFactor;
        }

        protected override void SetFractionationToContext(
            IBioQuantumAcqParams acqParams,
            IGardatraDirectDetectionCameraContext context,
            string additionalCameraDescription = null)
        {
            var acquisitionParams = acqParams;
            IEquidistantFractionation fractionation = new EquidistantFractionation();
            // Fractions are taken from acqParams only when intermediate images are on and a
            // fractionation type is given. Otherwise the context gets a single fraction.
            if (acqParams.Readout.IntermediateImages && acqParams.FractionationType != null)
            {
                if (this.RootStoragePath == null)
                {
                    throw new InvalidOperationException(
                        $"{nameof(this.RootStoragePath)} has not been set");
                }

                this.VerifyFractionationType(
                    acqParams.BioQuantumCameraDetector,
                    acqParams.FractionationType,
                    acqParams.BioQuantumCameraDetector.CameraType.ToString());
                fractionation.SetNumberOfFractions(acqParams.FractionationType.NumberOfFractions);
                if (acquisitionParams.FractionStorageParameters != null)
                {
                    // Detectors without compression get the format from
                    // CheckOverrideFractionFileFormatFromConfig with Dm4 as input. The change is
                    // written into the storage parameters owned by acqParams.
                    if (!acqParams.BioQuantumCameraDetector.SupportsCompression)
                    {
                        acquisitionParams.FractionStorageParameters.FileFormat =
                            this.ConfigHelper.CheckOverrideFractionFileFormatFromConfig(ImageFileFormat.Dm4);
                    }

                    context.FractionStorageParameters = acquisitionParams.FractionStorageParameters;
                }
            }
            else
            {
                fractionation.SetNumberOfFractions(1);
            }

            context.Fractionation = fractionation;

            // When the context already holds storage parameters, they are replaced by the value
            // from acqParams. This also happens on the single-fraction path and can set them to
            // null.
            if (context.FractionStorageParameters != null)
            {
                context.FractionStorageParameters = acquisitionParams.FractionStorageParameters;
            }
        }

        /// <summary>
        /// The only setter for RootStoragePath. The value is kept in this revisor and used by every
        /// later SetParametersToContext call.
        /// </summary>
        string IBioQuantumRevisor<IGardatraDirectDetectionCameraContext>.RootStoragePath
        {
            get => this.RootStoragePath;
            set => this.RootStoragePath = value;
        }
    }
}
