/*
 * Adapts the IOM4 camera-parameters interface to the base parameters class by converting between
 * IOM and OMP types for binning, fixed readout area and correction mode. The lists of supported
 * values are wrapped in CacheProperty. The current values are read from and written to the IOM
 * object on every get and set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    using ICameraParameters = Iom4AcquisitionRCW.ICameraParameters;
    using IResolution = Rendario.Applications.Common.Omp.Interface.IResolution;
    using CorrectionMode = Rendario.Applications.Common.Omp.Interface.CorrectionMode;
    using CameraReadoutArea = Rendario.Applications.Common.Omp.Interface.Types.CameraReadoutArea;
    using Iom4AcquisitionRCW;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using TemApp.OneOmp.IOM4.Extensions;

    public class CapCameraParameters : CapCameraParametersBase<ICameraParameters>
    {
        /// <summary>
        /// Each IOM binning size is converted to an OMP resolution through ToOmpResolution.
        /// </summary>
        protected override IResolution[] SupportedBinnings =>
            CacheProperty(() => IOMCameraParameters.SupportedPixelBinningValues
                .Select(value => value.ToOmpResolution())
                .ToArray()
            );
        protected override IResolution PixelBinning
        {
            get => IOMCameraParameters.PixelBinning.ToOmpResolution();
            set => IOMCameraParameters.PixelBinning = value.ToIomSize2dInt();
        }

        /// <summary>
        /// Each OMP readout area enum value is mapped to its IOM fixed readout area, and that
        /// area's integer is used as the index into the IOM parameters indexer; the values for
        /// which it returns true are kept, in OMP enum declaration order.
        /// </summary>
        protected override CameraReadoutArea[] SupportedFixedReadoutAreas =>
            CacheProperty(() =>
                Enum.GetValues(typeof(CameraReadoutArea))
                    .Cast<CameraReadoutArea>()
                    .Where(cameraReadoutArea =>
                        IOMCameraParameters[(int)cameraReadoutArea.ToIomFixedReadoutArea()])
                    .ToArray()
            );
        protected override CameraReadoutArea FixedReadoutArea
        {
            // The IOM side stores the readout area as an int, so the getter casts it to
            // FixedReadoutArea before mapping it, and the setter casts the mapped value back to
            // int.
            get => ((FixedReadoutArea)IOMCameraParameters.ReadoutArea).ToOmpCameraReadoutArea();
            set => IOMCameraParameters.ReadoutArea = (int)value.ToIomFixedReadoutArea();
        }

        /// <summary>
        /// Uses the same filter as the readout areas: each OMP correction mode is kept only if
        /// get_SupportsCorrectionMode returns true for its mapped IOM integer.
        /// </summary>
        protected override CorrectionMode[] SupportedCorrectionModes =>
            CacheProperty(() =>
            Enum.GetValues(typeof(CorrectionMode))
                .Cast<CorrectionMode>()
                .Where(correctionMode =>
                    IOMCameraParameters.get_SupportsCorrectionMode((int)correctionMode.ToIomCorrectionMode()))
                .ToArray()
            );
        protected override CorrectionMode CorrectionMode
        {
            // The IOM int is cast to ImageCorrectionMode before it is converted to the OMP enum;
            // the setter performs the reverse conversion.
            get => ((ImageCorrectionMode)IOMCameraParameters.CorrectionMode).ToOmpCorrectionMode();
            set => IOMCameraParameters.CorrectionMode = (int)value.ToIomImageCorrectionMode();
        }

        public CapCameraParameters(IDisposeStack disposeStack, ICameraParameters iomCameraParameters)
            : base(disposeStack, iomCameraParameters)
        {
        }
    }
}
