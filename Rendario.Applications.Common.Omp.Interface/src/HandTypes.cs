/*
 * Gathers small value types and delegates shared across the instrument interface: field-of-view
 * and integer ranges, gun lens indices, column mode settings, stage velocities, monochromator
 * aligned and user pairs, and event argument types. Most of these types are immutable and set once
 * through their constructors. GunLens, ColumnMode and the aperture event args are mutable property
 * bags instead. RawImageResult bundles an acquired RawImage with preview images, metadata and a
 * metadata converter helper, all held as plain objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// The smallest and largest full-scan field of view, in metres.
    /// </summary>
    public class FieldOfViewRange
    {
        public FieldOfViewRange(SizeF minimum, SizeF maximum, bool isMinimumFixed)
        {
            Minimum = minimum;
            Maximum = maximum;
            IsMinimumFixed = isMinimumFixed;
        }

        /// <summary>
        /// Converts each Vector component from double to float. Precision beyond about seven
        /// significant digits is lost, so a width of 1.23456789e-6 m becomes about 1.234568e-6.
        /// </summary>
        public FieldOfViewRange(Vector minimum, Vector maximum, bool isMinimumFixed)
            : this(new SizeF((float)minimum.X, (float)minimum.Y), new SizeF((float)maximum.X, (float)maximum.Y), isMinimumFixed)
        {
        }

        public SizeF Minimum { get; }
        public SizeF Maximum { get; }
        public bool IsMinimumFixed { get; }
    }

    /// <summary>
    /// Gun lens setting: coarse and fine index.
    /// </summary>
    public class GunLens
    {
        public int MainIndex { get; set; }
        public int FineIndex { get; set; }
    }

    /// <summary>
    /// The modes the column runs in.
    /// </summary>
    public class ColumnMode
    {
        public Rendario.SharedObjects.ColumnOperatingMode ColumnOperatingMode { get; set; }
        public ObjectiveLensMode ObjectiveLensMode { get; set; }
        public ProbeMode ProbeMode { get; set; }
        public ProjectorMode ProjectorMode { get; set; }
        /// <summary>
        /// These two modes are nullable and can be left unset, unlike the other mode properties.
        /// </summary>
        public IlluminationProbeSubMode? IlluminationProbeSubMode { get; set; }
        public Rendario.SharedObjects.IlluminationMode? IlluminationMode { get; set; }
        public bool XLMode { get; set; }
        public bool Eftem { get; set; }
        public bool HolographyMode { get; set; }
    }

    /// <summary>
    /// An immutable pair of integer bounds, stored without checking their order.
    /// IAcDeflectorHardwareCorrection uses it for the coarse attenuator switch states.
    /// </summary>
    public class Range
    {
        public Range(int minimum, int maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        public int Minimum { get; }
        public int Maximum { get; }
    }

    /// <summary>
    /// A List&lt;Vector&gt; subtype with no members of its own, so it behaves exactly like the
    /// list.
    /// </summary>
    public class VectorCollection : List<Vector>
    {
    }

    /// <summary>
    /// Carries which aperture mechanism changed and its new state.
    /// IApertureMechanism.ApertureMechanismStateChanged raises it.
    /// </summary>
    public class ApertureMechanismStateChangedEventArgs : EventArgs
    {
        public ApertureMechanismId MechanismId { get; set; }

        public ApertureMechanismState State { get; set; }
    }

    /// <summary>
    /// Each of these delegates passes only the new state value, with no sender, unlike the
    /// EventHandler-based events elsewhere in the interface.
    /// </summary>
    public delegate void AirlockTMPStateEventHandler(AirlockTMPState state);

    public delegate void BufferCycleStateChangedEventHandler(BufferCycleState state);

    public delegate void FieldEmissionSourceStateEventHandler(FieldEmissionSourceState state);

    public delegate void StateChangedEventHandler(VacuumStatus state);

    public delegate void ValveStateEventHandler(ValveState state);

    /// <summary>
    /// An acquired image with the metadata of its acquisition.
    /// </summary>
    public class RawImageResult : IRawImageResult
    {
        /// <summary>
        /// extraMetadata defaults to null. Dose is not a constructor argument, so it stays null
        /// until it is set.
        /// </summary>
        public RawImageResult(RawImage image, object previewImages, object metadata, object metadataConverterHelper, object extraMetadata = null)
        {
            RawImage = image;
            PreviewImages = previewImages;
            Metadata = metadata;
            MetadataConverterHelper = metadataConverterHelper;
            ExtraMetadata = extraMetadata;
        }

        /// <summary>
        /// RawImage and Dose are the only settable members; the preview and metadata objects are
        /// fixed at construction.
        /// </summary>
        public RawImage RawImage { get; set; }
        public double? Dose { get; set; }
        /// <summary>
        /// Returns the same reference as Metadata, so both names give one metadata instance.
        /// </summary>
        public object RawMetadata => Metadata;
        public object PreviewImages { get; }
        public object Metadata { get; }
        public object MetadataConverterHelper { get; }
        public object ExtraMetadata { get; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.Types
{
    /// <summary>
    /// Stage velocities per axis: X, Y, Z in m/s, A and B in rad/s.
    /// </summary>
    public class StageVelocity
    {
        /// <summary>
        /// Stores the values as given, with no unit conversion or range check.
        /// </summary>
        public StageVelocity(double x, double y, double z, double a, double b)
        {
            X = x;
            Y = y;
            Z = z;
            A = a;
            B = b;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }
        public double A { get; }
        public double B { get; }
    }

    /// <summary>
    /// Holds an aligned value and a user value; MonochromatorShiftOffset has the same shape.
    /// </summary>
    public class MonochromatorFocus
    {
        public MonochromatorFocus(double aligned, double user)
        {
            Aligned = aligned;
            User = user;
        }

        public double Aligned { get; }
        public double User { get; }
    }

    public class MonochromatorShiftOffset
    {
        public MonochromatorShiftOffset(double aligned, double user)
        {
            Aligned = aligned;
            User = user;
        }

        public double Aligned { get; }
        public double User { get; }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    /// <summary>
    /// Generic event data naming the publisher, its new state and zero or more reason strings.
    /// </summary>
    public class SampleLoaderEventArgs<TSender, TValue> : EventArgs
    {
        /// <summary>
        /// Because of params, a call with no reasons stores an empty array, but passing null
        /// explicitly stores null.
        /// </summary>
        public SampleLoaderEventArgs(TSender publisher, TValue state, params string[] reasons)
        {
            Publisher = publisher;
            State = state;
            Reasons = reasons;
        }

        public TSender Publisher { get; }
        public TValue State { get; }
        public string[] Reasons { get; }
    }
}
