/*
 * Holds the TEM plug-in's acquisition parameters, one type per instrument mode. The factory picks
 * the TEM/EFTEM type or the STEM type from the mode. SetDefaults resets the values.
 * DeriveValuesFrom fills them from a microscope preset: the base class copies the image shift,
 * then hands the preset to the mode-specific Derive, whose result becomes isValid. Every
 * setter-bearing method returns the same instance, so calls can be chained.
 */
using System;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The TEM plug-in parameters of a tile-set template; image shift in metres.
    /// </summary>
    public interface ITemAcquisitionParameters
    {
        double? ImageShiftX { get; set; }

        double? ImageShiftY { get; set; }

        /// <summary>
        /// Implementations reset their own values and return the same instance.
        /// </summary>
        ITemAcquisitionParameters SetDefaults();

        /// <summary>
        /// Takes the values of a microscope preset; isValid is false when the preset lacks what the
        /// mode needs to acquire.
        /// </summary>
        ITemAcquisitionParameters DeriveValuesFrom(MicroscopeSettings preset, IMicroscope microscope, out bool isValid);
    }

    /// <summary>
    /// TEM and EFTEM presets share this one parameter shape.
    /// </summary>
    public interface IAcquisitionParametersTemEftem : ITemAcquisitionParameters
    {
        string CameraName { get; set; }

        MagnificationRange? MagnificationMode { get; set; }

        double? Magnification { get; set; }

        /// <summary>
        /// The diameter of the illuminated area in metres.
        /// </summary>
        double? IlluminatedArea { get; set; }
    }

    public interface IAcquisitionParametersStem : ITemAcquisitionParameters
    {
        StemMagnificationMode? StemMagnificationMode { get; set; }

        double? ScanFieldOfView { get; set; }

        double? CameraLength { get; set; }

        Angle? ScanRotation { get; set; }
    }

    public interface ITemAcquisitionParametersFactory
    {
        ITemAcquisitionParameters Create(InstrumentMode mode);
    }

    public class TemAcquisitionParametersFactory : ITemAcquisitionParametersFactory
    {
        public ITemAcquisitionParameters Create(InstrumentMode mode)
        {
            // The Tem, Eftem and Stem aliases have the same values as TEM, EFTEM and STEM, so they
            // take the same branches.
            switch (mode)
            {
                case InstrumentMode.TEM:
                case InstrumentMode.EFTEM:
                    return new AcquisitionParametersTemEftem();
                case InstrumentMode.STEM:
                    return new AcquisitionParametersStem();
                default:
                    // Unknown and Diffraction have no parameter type and end up here.
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
            }
        }
    }

    /// <summary>
    /// Also carries a preset role through IPresetParameters, so templates can be sorted by role.
    /// </summary>
    public abstract class TemAcquisitionParametersBase : ITemAcquisitionParameters, IPresetParameters
    {
        public PresetType PresetType { get; set; }

        public double? ImageShiftX { get; set; }

        public double? ImageShiftY { get; set; }

        public virtual ITemAcquisitionParameters SetDefaults()
        {
            // The enum's own default is Template, so the reset sets None explicitly rather than
            // relying on default(PresetType).
            PresetType = PresetType.None;
            ImageShiftX = 0;
            ImageShiftY = 0;
            return this;
        }

        public ITemAcquisitionParameters DeriveValuesFrom(MicroscopeSettings preset, IMicroscope microscope, out bool isValid)
        {
            // Both axes must be present. A preset with only one axis leaves both previous shift
            // values in place, so X and Y never come from different sources.
            if (preset.ImageShiftX.HasValue && preset.ImageShiftY.HasValue)
            {
                ImageShiftX = preset.ImageShiftX;
                ImageShiftY = preset.ImageShiftY;
            }

            // Runs after the shift copy, so the shift is taken over even when the preset turns out
            // invalid.
            isValid = Derive(preset, microscope);
            return this;
        }

        protected abstract bool Derive(MicroscopeSettings preset, IMicroscope microscope);
    }

    public class AcquisitionParametersTemEftem : TemAcquisitionParametersBase, IAcquisitionParametersTemEftem
    {
        public string CameraName { get; set; }

        public MagnificationRange? MagnificationMode { get; set; }

        public double? Magnification { get; set; }

        public double? IlluminatedArea { get; set; }

        /// <summary>
        /// A TEM or EFTEM preset needs a camera and a magnification.
        /// </summary>
        protected override bool Derive(MicroscopeSettings preset, IMicroscope microscope)
        {
            CameraName = preset.CameraName;
            Magnification = preset.Magnification;
            IlluminatedArea = preset.IlluminatedArea;
            // The parse is case-insensitive, so "sa" gives SA. Text that names no range, or null,
            // gives null, which makes the preset invalid below.
            MagnificationMode = Enum.TryParse(preset.MagnificationMode, true, out MagnificationRange range) ? range : (MagnificationRange?)null;
            // IlluminatedArea is copied but optional. Camera, magnification and a parsed range
            // decide validity.
            return !string.IsNullOrEmpty(CameraName) && Magnification.HasValue && MagnificationMode.HasValue;
        }
    }

    public class AcquisitionParametersStem : TemAcquisitionParametersBase, IAcquisitionParametersStem
    {
        public StemMagnificationMode? StemMagnificationMode { get; set; }

        public double? ScanFieldOfView { get; set; }

        public double? CameraLength { get; set; }

        public Angle? ScanRotation { get; set; }

        public override ITemAcquisitionParameters SetDefaults()
        {
            // Set before the base call, which then resets the preset role and shift and returns
            // this.
            StemMagnificationMode = MicroscopeAbstraction.StemMagnificationMode.Imaging;
            return base.SetDefaults();
        }

        /// <summary>
        /// A STEM preset needs a scan field of view.
        /// </summary>
        protected override bool Derive(MicroscopeSettings preset, IMicroscope microscope)
        {
            // A plain MicroscopeSettings preset is invalid for STEM, and the STEM fields keep
            // their earlier values.
            if (!(preset is StemMicroscopeSettings stemPreset))
            {
                return false;
            }

            ScanFieldOfView = stemPreset.ScanFieldOfView;
            CameraLength = stemPreset.CameraLength;
            // The preset's rotation is taken as radians.
            ScanRotation = stemPreset.ScanRotation.HasValue ? Angle.FromRadians(stemPreset.ScanRotation.Value) : (Angle?)null;
            // Camera length and rotation are optional. Only the scan field of view decides
            // validity.
            return ScanFieldOfView.HasValue;
        }
    }
}
