/*
 * Describes the optical setting that fixes the field of view. An abstract base carries the
 * instrument mode. The TEM/EFTEM subclass adds camera, magnification range and magnification,
 * while the STEM subclass fixes the mode to STEM and adds scan field size and rotation. FieldSize
 * wraps a length in metres, and AlignmentCorrection pairs a shift with a rotation. Every property
 * is get-only and set once in a constructor, so contexts do not change after creation.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction
{
    /// <summary>
    /// The optical setting that decides the field of view: the instrument mode and, per mode,
    /// camera and magnification or the STEM scan field.
    /// </summary>
    public abstract class FovContext
    {
        protected FovContext(InstrumentMode instrumentMode)
        {
            InstrumentMode = instrumentMode;
        }

        public InstrumentMode InstrumentMode { get; }
    }

    public class FovContextTemEftem : FovContext
    {
        /// <summary>
        /// The mode is taken as given, so this one class serves both TEM and EFTEM.
        /// </summary>
        public FovContextTemEftem(InstrumentMode instrumentMode, string cameraName, MagnificationRange magnificationMode, double magnification) : base(instrumentMode)
        {
            CameraName = cameraName;
            MagnificationMode = magnificationMode;
            Magnification = magnification;
        }

        public string CameraName { get; }

        public MagnificationRange MagnificationMode { get; }

        public double Magnification { get; }

        public override string ToString() => $"{InstrumentMode} {CameraName} {MagnificationMode} {Magnification}";
    }

    public class FovContextStem : FovContext
    {
        public FovContextStem(StemMagnificationMode magnificationMode, FieldSize fieldSize, Angle scanRotation) : base(InstrumentMode.STEM)
        {
            MagnificationMode = magnificationMode;
            FieldSize = fieldSize;
            ScanRotation = scanRotation;
        }

        public StemMagnificationMode MagnificationMode { get; }

        public FieldSize FieldSize { get; }

        public Angle ScanRotation { get; }

        /// <summary>
        /// The scan rotation is not part of the text.
        /// </summary>
        public override string ToString() => $"{InstrumentMode} {MagnificationMode} {FieldSize.Meters}";
    }

    /// <summary>
    /// A scan field of view in metres.
    /// </summary>
    public class FieldSize
    {
        public FieldSize(double meters)
        {
            Meters = meters;
        }

        public double Meters { get; }
    }

    /// <summary>
    /// A stored alignment correction: shift in metres and rotation in radians.
    /// </summary>
    public struct AlignmentCorrection
    {
        /// <summary>
        /// Equal in value to default(AlignmentCorrection), whose fields are all zero.
        /// </summary>
        public static readonly AlignmentCorrection Empty = new AlignmentCorrection(0, 0, 0);

        public AlignmentCorrection(double shiftX, double shiftY, double rotation)
        {
            ShiftX = shiftX;
            ShiftY = shiftY;
            Rotation = rotation;
        }

        public double ShiftX { get; }

        public double ShiftY { get; }

        public double Rotation { get; }

        /// <summary>
        /// Exact comparison: Empty and default values count as empty, while any tiny nonzero shift
        /// or rotation does not.
        /// </summary>
        public bool IsEmpty => ShiftX == 0 && ShiftY == 0 && Rotation == 0;
    }
}
