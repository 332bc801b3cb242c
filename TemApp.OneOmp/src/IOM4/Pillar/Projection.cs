/*
 * Adapts the instrument's column and optics interfaces to the projection abstraction:
 * magnification and camera length selection, TEM and STEM focus and defocus, image and diffraction
 * shifts, stigmators, and projector and objective-lens modes. Magnification and camera-length
 * lists are read from the optics for each objective lens mode, given indices, and held in two
 * cached buffers. A buffer is rebuilt whenever the column mode no longer matches the mode it was
 * built for. Members that use a buffer first call the matching Invalidate method, because the
 * buffer getters throw until a buffer has been cached. Optics events for magnification and
 * full-scan field of view are forwarded as the base class's change notifications.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using System.Linq;
using System.Threading.Tasks;
using Rendario.Common.gen;
using IomAcquisitionEdxRCW;
using IomCoreRCW;
using IomGunRCW;
using IomOpticsRCW;
using Column = IomCoreRCW.Column;
using IColumn3 = IomCoreRCW.IColumn3;
using ICondenserLens = IomOpticsRCW.ICondenserLens;
using IIlluminator = IomOpticsRCW.IIlluminator;
using ILens = IomOpticsRCW.ILens;
using ITemFocus3 = IomOpticsRCW.ITemFocus3;
using IStemCooling = IomGunRCW.IStemCooling;
using ICameraLength = Rendario.Applications.Common.Omp.Interface.Interface.ICameraLength;
using IMagnification = Rendario.Applications.Common.Omp.Interface.Interface.IMagnification;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Specialises ProjectionBase for IColumn3. The IOM-prefixed properties are typed views of that
    /// column obtained through As&lt;&gt; casts. Some are stored in the constructor and others are
    /// resolved again on every access.
    /// </summary>
    public class Projection : ProjectionBase<IColumn3>
    {
        /// <summary>
        /// Message for the InvalidOperationException thrown by the buffer getters; {0} receives the
        /// name of the Invalidate method that must run first.
        /// </summary>
        private const string InvalidateBuffersNotCalled = "{0} needs to be called first.";
        /// <summary>
        /// Each buffer has its own lock, which guards both its getter and its rebuild. C# lock is
        /// re-entrant, so the Invalidate methods can read the getter while they already hold the
        /// same lock.
        /// </summary>
        private readonly object _magnificationBufferLock = new object();
        private readonly object _cameraLengthBufferLock = new object();

        /// <summary>
        /// Gets the magnification buffer.
        /// </summary>
        /// <value>
        /// The magnification buffer.
        /// </value>
        protected MagnificationBuffer MagnificationBuffer
        {
            get
            {
                lock (_magnificationBufferLock)
                {
                    // The factory passed here only throws, so this getter never builds a buffer.
                    // It returns one only after InvalidateMagnificationBuffer has cached a buffer
                    // under the same name.
                    return CacheProperty<MagnificationBuffer>(() => throw new InvalidOperationException(
                        InvalidateBuffersNotCalled.FormatInvariant("InvalidateMagnificationBuffer"))
                        , nameof(MagnificationBuffer));
                }
            }
        }

        /// <summary>
        /// Gets the camera length buffer.
        /// </summary>
        /// <value>
        /// The camera length buffer.
        /// </value>
        protected CameraLengthBuffer CameraLengthBuffer
        {
            get
            {
                lock (_cameraLengthBufferLock)
                {
                    // Same pattern as MagnificationBuffer: this getter works only after
                    // InvalidateCameraLengthBuffer has cached a buffer under this name.
                    return CacheProperty<CameraLengthBuffer>(() => throw new InvalidOperationException(
                        InvalidateBuffersNotCalled.FormatInvariant("InvalidateCameraLengthBuffer"))
                        , nameof(CameraLengthBuffer));
                }
            }
        }

        /// <summary>
        /// Assigned once in the constructor. IOMOptics3 is the target of the magnification, camera
        /// length, focus, shift and stigmator calls in this class.
        /// </summary>
        protected IColumn2_5 IOMColumn2_5 { get; }
        protected IOptics3 IOMOptics3 { get; }
        /// <summary>
        /// The TEM and STEM focus views are cast from the optics on every access rather than
        /// stored.
        /// </summary>
        protected ITemFocus3 IOMITemFocus3 => IOMOptics3.TemFocus.As<ITemFocus3>();
        protected IStemFocus3 IOMIStemFocus3 => IOMOptics3.StemFocus.As<IStemFocus3>();
        protected IDeflectorCollection2 IOMIDeflectorCollection2 { get; }
        protected IStigmatorCollection IOMIStigmatorCollection { get; }
        /// <summary>
        /// The image DC deflector serves two properties: ImageShift uses its RawShift and
        /// DiffractionShift uses its Tilt.
        /// </summary>
        protected IImageDcDeflector3 IOMImageDcDeflector => IOMIDeflectorCollection2[enDeflector.enImageDcDeflector]
            .As<IImageDcDeflector3>().ThrowWhenNull(nameof(Alignments));
        /// <summary>
        /// Chosen from the lens collection by enLens5; ObjectiveExcitation reads this entry's
        /// OutputValue.
        /// </summary>
        protected ILens IOMObjectiveLens => IOMOptics3.Lenses.As<ILensCollection>()[enLens.enLens5];
        /// <summary>
        /// Used only by the CameraLengthIndex setter, to check AutoNormalizeEnabled after a camera
        /// length change.
        /// </summary>
        protected INormalization IOMINormalization => IOMColumn2_5.Normalization.As<INormalization>()
            .ThrowWhenNull(nameof(IOMINormalization));


        /// <summary>
        /// Gets the alignments.
        /// </summary>
        /// <value>
        /// The alignments.
        /// </value>
        protected override IProjectionAlignments Alignments => CacheProperty(() => new ProjectionAlignments(DisposeStack, PlatformAccess, Instrument, IOMOptics3));


        /// <summary>
        ///     Gets or sets the magnification based on the index setting.
        /// </summary>
        /// <value>
        ///     The magnification.
        /// </value>
        protected override uint MagnificationIndex
        {
            get
            {
                // Outside imaging mode there is no magnification index, so the getter returns 0;
                // the setter throws in the same situation.
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeImaging)
                {
                    return 0;
                }

                // Refreshes the buffer for the live mode before the lookup. GetMagnification
                // repeats this check, which returns at once while the buffer is still valid.
                InvalidateMagnificationBuffer(columnMode);
                var magnification = GetMagnification(columnMode);
                if (magnification == null)
                {
                    throw new ProjectionException("Could not find index in list of magnifications");
                }
                return magnification.Index;
            }
            set
            {
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeImaging)
                {
                    throw new ProjectionException("MagnificationIndex can only be accessed in imaging mode.");
                }

                InvalidateMagnificationBuffer(columnMode);
                // Indices run across all lens modes (LM first, then TEM, then Lorentz). An index
                // can therefore name an entry outside the current lens mode.
                var magnification = MagnificationBuffer[value] ??
                                        throw new ProjectionException("index is out of range");

                // The objective lens mode is switched before the magnification is applied, so the
                // magnification is set with the column already in the entry's lens mode.
                if (columnMode.ObjectiveLensMode != magnification.ObjectiveLensMode)
                {
                    columnMode.ObjectiveLensMode = magnification.ObjectiveLensMode;
                    Instrument.Column.Mode = columnMode;
                }

                SetMagnification(magnification);
            }
        }

        /// <summary>
        ///     Gets or sets the magnification based on the nominal magnification setting.
        /// </summary>
        /// <value>
        ///     The magnification.
        /// </value>
        protected override double Magnification
        {
            get
            {
                // Returns 0.0 when the optics' current magnification has no matching entry in the
                // buffer.
                var magnification = GetMagnification(GetColumnMode());
                return magnification?.DisplayValue ?? 0.0;
            }
            set
            {
                // Unlike the getter, the setter requires imaging mode and throws otherwise.
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeImaging)
                {
                    throw new ProjectionException("Magnification level can only be accessed in imaging mode.");
                }

                // Only LM is tested here. The Lorentz flag decides which list is the upper range,
                // so a column in Lorentz mode searches Lorentz instead of TEM.
                var foundInLowMagnification = columnMode.ObjectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLM;
                var foundInLorentzMagnification = columnMode.ObjectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLorentz;

                InvalidateMagnificationBuffer(columnMode);
                // The closest candidates in both ranges are found first. Which one is used depends
                // on whether the requested value lies where the two ranges overlap.
                var closestMagnificationInLowModeRange = MagnificationBuffer.FindClosestMagnificationForMode(ObjectiveLensMode.ObjectiveLensModeLM, value);
                var closestMagnificationInAboveModeRange =
                    MagnificationBuffer.FindClosestMagnificationForMode(foundInLorentzMagnification ? ObjectiveLensMode.ObjectiveLensModeLorentz : ObjectiveLensMode.ObjectiveLensModeTEM, value);

                // Outside the overlap the nearer candidate wins and the lens mode switches to its
                // range. Example: for value 1150, with closest LM 1000 and closest TEM 1200, the
                // distances are 150 and 50, so TEM is chosen. Because the comparison is strict,
                // equal distances choose LM.
                if (!MagnificationBuffer.IsMagnificationValueInOverlappingRange(value))
                {
                    if (Math.Abs(closestMagnificationInAboveModeRange.NominalMagnification - value) <
                        Math.Abs(closestMagnificationInLowModeRange.NominalMagnification - value))
                    {
                        SetClosestMagnification(
                            columnMode,
                            foundInLorentzMagnification ? ObjectiveLensMode.ObjectiveLensModeLorentz : ObjectiveLensMode.ObjectiveLensModeTEM,
                            closestMagnificationInAboveModeRange);
                    }
                    else
                    {
                        SetClosestMagnification(columnMode, ObjectiveLensMode.ObjectiveLensModeLM, closestMagnificationInLowModeRange);
                    }
                    return;
                }

                // Inside the overlap the current lens mode is kept. LM stays in LM, and TEM or
                // Lorentz stays in its upper range, so no mode switch is written.
                SetMagnification(foundInLowMagnification ? closestMagnificationInLowModeRange : closestMagnificationInAboveModeRange);
            }
        }
        /// <summary>
        /// Hands the optics object held in IOMSource back to the optics. An entry whose IOMSource
        /// is not an IomOpticsRCW.IMagnification fails this cast.
        /// </summary>
        protected virtual void SetMagnification(IMagnification magnification)
        {
            IOMOptics3.SetMagnification((IomOpticsRCW.IMagnification)magnification.IOMSource);
        }

        /// <summary>
        ///     Gets or sets the focus.
        /// </summary>
        /// <value>
        ///     The focus.
        /// </value>
        protected override double Focus
        {
            get
            {
                // In TEM instrument mode the TEM raw focus is returned, whatever StemFocusStrategy
                // says. Otherwise the STEM strategy picks objective or intensity focus; objective
                // is used for AutoSwitch and for any unlisted strategy.
                if (Instrument.Mode == InstrumentMode.InstrumentModeTEM)
                {
                    return IOMITemFocus3.GetRawFocus();
                }
                // Any exception from reading the strategy or the focus value is logged and
                // answered with the intensity focus.
                try
                {
                    switch (Instrument.Column.Optics.Illumination.StemFocusStrategy)
                    {
                        case StemFocusMechanism.StemFocusMechanismObjective:
                        case StemFocusMechanism.StemFocusMechanismAutoSwitch:
                            return IOMIStemFocus3.GetRawObjectiveFocus();
                        case StemFocusMechanism.StemFocusMechanismIntensity:
                            return IOMIStemFocus3.GetRawIntensityFocus();
                        default:
                            return IOMIStemFocus3.GetRawObjectiveFocus();
                    }
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective focus is not available in this mode. Falling back to intensity focus.", e);
                    return IOMIStemFocus3.GetRawIntensityFocus();
                }
            }
            set
            {
                // Uses the same routing as the getter. On any exception the value is written as
                // intensity focus after logging.
                if (Instrument.Mode == InstrumentMode.InstrumentModeTEM)
                {
                    IOMITemFocus3.SetRawFocus(value);
                    return;
                }
                try
                {
                    switch (Instrument.Column.Optics.Illumination.StemFocusStrategy)
                    {
                        case StemFocusMechanism.StemFocusMechanismObjective:
                        case StemFocusMechanism.StemFocusMechanismAutoSwitch:
                            IOMIStemFocus3.SetRawObjectiveFocus(value);
                            break;
                        case StemFocusMechanism.StemFocusMechanismIntensity:
                            IOMIStemFocus3.SetRawIntensityFocus(value);
                            break;
                        default:
                            IOMIStemFocus3.SetRawObjectiveFocus(value);
                            break;
                    }
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective focus is not available in this mode. Falling back to intensity focus.", e);
                    IOMIStemFocus3.SetRawIntensityFocus(value);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the de-focus.
        /// </summary>
        /// <value>
        ///     The de-focus.
        /// </value>
        protected override double DeFocus
        {
            get
            {
                // Mirrors Focus, but for defocus: the same TEM branch, the same strategy routing
                // and the same intensity fallback.
                if (Instrument.Mode == InstrumentMode.InstrumentModeTEM)
                {
                    return IOMITemFocus3.GetDefocus();
                }
                try
                {
                    switch (Instrument.Column.Optics.Illumination.StemFocusStrategy)
                    {
                        case StemFocusMechanism.StemFocusMechanismObjective:
                        case StemFocusMechanism.StemFocusMechanismAutoSwitch:
                            return IOMIStemFocus3.GetObjectiveDefocus();
                        case StemFocusMechanism.StemFocusMechanismIntensity:
                            return IOMIStemFocus3.GetIntensityDefocus();
                        default:
                            return IOMIStemFocus3.GetObjectiveDefocus();
                    }
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                    return IOMIStemFocus3.GetIntensityDefocus();
                }
            }
            set
            {
                // The TEM branch returns right after the write, so the STEM strategy is never
                // consulted in TEM instrument mode.
                if (Instrument.Mode == InstrumentMode.InstrumentModeTEM)
                {
                    IOMITemFocus3.SetDefocus(value);
                    return;
                }
                try
                {
                    switch (Instrument.Column.Optics.Illumination.StemFocusStrategy)
                    {
                        case StemFocusMechanism.StemFocusMechanismObjective:
                        case StemFocusMechanism.StemFocusMechanismAutoSwitch:
                            IOMIStemFocus3.SetObjectiveDefocus(value);
                            break;
                        case StemFocusMechanism.StemFocusMechanismIntensity:
                            IOMIStemFocus3.SetIntensityDefocus(value);
                            break;
                        default:
                            IOMIStemFocus3.SetObjectiveDefocus(value);
                            break;
                    }
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                    IOMIStemFocus3.SetIntensityDefocus(value);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the image beam shift.
        /// </summary>
        /// <value>
        ///     The image beam shift.
        /// </value>
        protected override SizeF ImageBeamShift
        {
            // ToSizeF(true) converts the raw optics coordinate for reading. The setter builds a
            // disposable coordinate from the SizeF and assigns its Object inside the using block,
            // so the wrapper is disposed after the write.
            get => IOMOptics3.RawImageBeamShift.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMOptics3.RawImageBeamShift = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the image shift.
        /// </summary>
        /// <value>
        ///     The image shift.
        /// </value>
        protected override SizeF ImageShift
        {
            // Reads and writes the DC deflector's RawShift; the deflector is looked up again on
            // each access.
            get => IOMImageDcDeflector.RawShift.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMImageDcDeflector.RawShift = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the diffraction shift.
        /// </summary>
        /// <value>
        ///     The diffraction shift.
        /// </value>
        protected override SizeF DiffractionShift
        {
            // The diffraction shift is stored as the same deflector's Tilt, not in a separate
            // deflector.
            get => IOMImageDcDeflector.Tilt.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMImageDcDeflector.Tilt = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the magnification series based on nominal magnification
        ///     values. This needs to be set first before retrieving magnification indices.
        /// </summary>
        /// <value>
        ///     The magnification series.
        /// </value>
        protected override MagnificationSeries MagnificationSeries
        {
            // Only the column mode's Eftem flag decides the series: true gives EFTEM, and false
            // gives Single.
            get => GetColumnMode().Eftem ? MagnificationSeries.EFTEM : MagnificationSeries.Single;
            set
            {
                // Read-modify-write: the full current mode is read, so only Eftem changes when it
                // is written back.
                var columnMode = GetColumnMode();
                columnMode.Eftem = value == MagnificationSeries.EFTEM;
                SetColumnMode(columnMode);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [XL mode on].
        /// </summary>
        /// <value>
        /// <c>true</c> if [XL mode on]; otherwise, <c>false</c>.
        /// Note: currently not supported
        /// </value>
        protected override bool XLModeOn
        {
            get => false;
            set { }
        }

        /// <summary>
        /// Gets  the optical mode.
        /// </summary>
        /// <value>
        /// The optical mode.
        /// </value>
        protected override OpticalMode OpticalMode => GetOpticalModes(SkipOpticalSubMode).Item1;

        /// <summary>
        ///     Gets the optics mode.
        /// </summary>
        /// <value>
        ///     The optics mode.
        /// </value>
        protected override OpticalSubMode OpticalSubMode => 
            GetOpticalModes(GetOpticalSubModeBasedOnCurrentMagnification).Item2;

        /// <summary>
        ///     Gets the objective excitation.
        /// </summary>
        /// <value>
        ///     The objective excitation.
        /// </value>
        protected override double ObjectiveExcitation => IOMObjectiveLens.OutputValue;

        /// <summary>
        ///     Gets or sets the projection mode.
        /// </summary>
        /// <value>
        ///     The projection mode.
        /// </value>
        protected override ProjectionMode Mode
        {
            // ToProjectionMode converts in both directions. The setter writes back the full
            // current mode with only ProjectorMode changed.
            get => GetColumnMode().ProjectorMode.ToProjectionMode();
            set
            {
                var columnMode = GetColumnMode();
                columnMode.ProjectorMode = value.ToProjectionMode();
                SetColumnMode(columnMode);
            }
        }

        /// <summary>
        /// Gets the camera magnification based on the camera length setting. This cannot be set.
        /// </summary>
        /// <value>
        /// The camera length.
        /// </value>
        protected override double CameraLength => Mode != ProjectionMode.Diffraction
            ? 0.0 
            : IOMOptics3.GetCameraLength().DisplayValue;

        /// <summary>
        /// Gets the index of the camera magnification for the given camera lengths available given the objective lens mode.
        /// </summary>
        /// <value>
        /// The index of the camera length.
        /// </value>
        /// <exception cref="Rendario.Applications.Common.Omp.Interface.ProjectionException">CameraLengthIndex can only be accessed in diffraction mode.</exception>
        /// <exception cref="Rendario.Applications.Common.Omp.Interface.ProjectionException">index is out of range</exception>
        /// <exception cref="Rendario.Applications.Common.Omp.Interface.ProjectionException">Could not find index in list of camera lengths.</exception>
        protected override uint CameraLengthIndex
        {
            get
            {
                // Camera length indices restart at 1 for each lens mode, so the lookup needs both
                // the current lens mode and the current display value.
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeDiffraction)
                {
                    return 0;
                }

                InvalidateCameraLengthBuffer(columnMode);
                // An entry is found by matching the value within the current lens mode. A camera
                // length the buffer does not list raises the exception below.
                var cameraLength = CameraLengthBuffer.Find(columnMode.ObjectiveLensMode, CameraLength);
                if (cameraLength == null)
                {
                    throw new ProjectionException("Could not find index in list of camera lengths.");
                }

                return cameraLength.Index;
            }
            set
            {
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeDiffraction)
                {
                    throw new ProjectionException("CameraLengthIndex can only be accessed in diffraction mode.");
                }

                InvalidateCameraLengthBuffer(columnMode);

                // The lookup stays within the current lens mode, so the entry normally has that
                // lens mode and the switch below is skipped. The switch still runs if the buffer
                // returns an entry with a different lens mode.
                var cameraLength = CameraLengthBuffer.GetCameraLength(columnMode.ObjectiveLensMode, value);

                if (cameraLength == null)
                {
                    throw new ProjectionException("index is out of range");
                }

                if (columnMode.ObjectiveLensMode != cameraLength.ObjectiveLensMode)
                {
                    columnMode.ObjectiveLensMode = cameraLength.ObjectiveLensMode;
                    Instrument.Column.Mode = columnMode;
                }

                SetCameraLength(cameraLength);

                // With auto-normalization enabled, the calling thread blocks for the configured
                // stabilization time. The setter therefore returns only after that wait.
                if (IOMINormalization.AutoNormalizeEnabled)
                {
                    Task.Delay(TimeSpan.FromSeconds(Constants.CameraLengthStabilizationTimeInSeconds)).Wait();
                }
            }
        }

        /// <summary>
        /// Gets the collection of camera lengths based on the column mode setting. If set to STEM mode, no collection will be returned.
        /// Due to the optics design, TEM needs to support Low Mag sub mode and as well as EFTEM (special series of magnifications TEM) mode
        /// so the collection shall return only those valid for the selected mode.
        /// </summary>
        /// <value>
        /// The camera lengths.
        /// </value>        
        protected override IEnumerable<ICameraLength> CameraLengths
        {
            get
            {
                // Returns an empty sequence outside diffraction. In diffraction it returns only
                // the list for the current objective lens mode.
                var columnMode = Instrument.Column.Mode;

                if (columnMode.ProjectorMode != ProjectorMode.ProjectorModeDiffraction)
                {
                    return Array.Empty<ICameraLength>();
                }

                InvalidateCameraLengthBuffer(columnMode);
                return CameraLengthBuffer.GetCameraLengths(columnMode.ObjectiveLensMode);
            }
        }

        /// <summary>
        ///     Gets or sets the TEM objective focus.
        /// </summary>
        /// <value>
        ///     The focus.
        /// </value>
        protected override double TemFocus
        {
            // Unlike Focus, this always uses the TEM focus interface, whatever the instrument
            // mode.
            get => IOMITemFocus3.GetRawFocus();
            set => IOMITemFocus3.SetRawFocus(value);
        }

        /// <summary>
        ///     Gets or sets the TEM objective defocus.
        /// </summary>
        /// <value>
        ///     The defocus.
        /// </value>
        protected override double TemDefocus
        {
            get => IOMITemFocus3.GetDefocus();
            set => IOMITemFocus3.SetDefocus(value);
        }

        /// <summary>
        ///     Resets the TEM defocus.
        /// </summary>
        protected override void ResetTemDefocus()
        {
            // Acts on the TEM focus interface even when the instrument is in STEM mode.
            IOMITemFocus3.ResetDefocus();
        }

        /// <summary>
        ///     Gets or sets the STEM objective focus.
        /// </summary>
        /// <value>
        ///     The focus.
        /// </value>
        protected override double StemFocus
        {
            get
            {
                try
                {
                    // Works on the objective defocus rather than raw focus and makes no
                    // StemFocusStrategy check. If the objective call throws, it falls back to
                    // intensity defocus.
                    return IOMIStemFocus3.GetObjectiveDefocus();
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                    return IOMIStemFocus3.GetIntensityDefocus();
                }
            }
            set
            {
                try
                {
                    // The setter uses the same fallback: a failed objective write is logged, and
                    // the value is written as intensity defocus.
                    IOMIStemFocus3.SetObjectiveDefocus(value);
                }
                catch (Exception e)
                {
                    Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                    IOMIStemFocus3.SetIntensityDefocus(value);
                }
            }
        }

        /// <summary>
        ///     Gets or sets the diffraction stigmator.
        /// </summary>
        /// <value>
        ///     The diffraction stigmator.
        /// </value>
        protected override SizeF DiffractionStigmator
        {
            // Each stigmator property reads and writes the InputValue of one entry in the
            // stigmator collection. Values are converted through SizeF and a disposable coordinate
            // wrapper, as in the shift properties.
            get => IOMIStigmatorCollection[enStigmator.enStigmator_Diffraction].InputValue.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMIStigmatorCollection[enStigmator.enStigmator_Diffraction].InputValue = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the objective stigmator.
        /// </summary>
        /// <value>
        ///     The objective stigmator.
        /// </value>
        protected override SizeF ObjectiveStigmator
        {
            get => IOMIStigmatorCollection[enStigmator.enStigmator_Objective].InputValue.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMIStigmatorCollection[enStigmator.enStigmator_Objective].InputValue = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets or sets the 'x' stigmator.
        /// </summary>
        /// <value>
        ///     The 'x' stigmator.
        /// </value>
        protected override SizeF XStigmator
        {
            // XStigmator maps to the enStigmator_Swap entry of the collection.
            get => IOMIStigmatorCollection[enStigmator.enStigmator_Swap].InputValue.ToSizeF(true);
            set
            {
                using (var coordinateFloat = value.ToCoordinateFloat())
                {
                    IOMIStigmatorCollection[enStigmator.enStigmator_Swap].InputValue = coordinateFloat.Object;
                }
            }
        }

        /// <summary>
        ///     Gets a value indicating whether [objective focus available].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [objective focus available]; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsObjectiveFocusAvailable
        {
            get
            {
                /* Always available for STEM only in TEM mode this will be disabled in client side */
                return true;
            }
        }

        /// <summary>
        ///     Gets or sets the objective focus.
        /// </summary>
        /// <value>
        ///     The objective focus.
        /// </value>
        protected override double ObjectiveFocus
        {
            // Raw objective focus without the intensity fallback that Focus has, so exceptions
            // from the optics reach the caller.
            get => IOMIStemFocus3.GetRawObjectiveFocus();
            set => IOMIStemFocus3.SetRawObjectiveFocus(value);
        }

        /// <summary>
        ///     Gets a value indicating whether [objective defocus available].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [objective defocus available]; otherwise, <c>false</c>.
        /// </value>
        protected override bool IsObjectiveDeFocusAvailable 
            => OpticalMode != OpticalMode.OpticalModeLowMag 
               && OpticalMode != OpticalMode.OpticalModeLorentz;

        /// <summary>
        ///     Gets or sets the objective defocus.
        /// </summary>
        /// <value>
        ///     The objective de focus.
        /// </value>
        protected override double ObjectiveDeFocus
        {
            // Objective defocus only; unlike StemFocus, there is no intensity fallback.
            get => IOMIStemFocus3.GetObjectiveDefocus();
            set => IOMIStemFocus3.SetObjectiveDefocus(value);
        }

        /// <summary>
        ///     Resets the STEM Objective defocus.
        /// </summary>
        protected override void ResetObjectiveDefocus()
        {
            IOMIStemFocus3.ResetObjectiveDefocus();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Projection"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The system.</param>
        /// <param name="iomColumn">The iom column.</param>
        public Projection(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, IColumn3 iomColumn)
            : base(disposeStack, platformAccess, instrument, iomColumn)
        {
            // The column, optics and event interfaces go through ThrowWhenNull; the deflector and
            // stigmator collections are cast without that check.
            IOMColumn2_5 = iomColumn.Column.As<IColumn2_5>().ThrowWhenNull("IOMIColumn2_5");
            IOMOptics3 = iomColumn.Optics.As<IOptics3>().ThrowWhenNull("IOMIOptics3");
            IOMIDeflectorCollection2 = IOMOptics3.Deflectors.As<IDeflectorCollection2>();
            IOMIStigmatorCollection = IOMOptics3.Stigmators.As<IStigmatorCollection>();

            var optics2Events = IOMOptics3.As<IOptics2Events_Event>().ThrowWhenNull("IOMIOptics2Events");

            // Events are subscribed last, after every optics view these handlers rely on has been
            // assigned.
            SubscribeToEvents(optics2Events);
        }

        /// <summary>
        /// Gets the camera lengths.
        /// </summary>
        /// <param name="probeMode">The probe mode.</param>
        /// <returns></returns>
        protected override IEnumerable<ICameraLength> GetCameraLengths(ProbeMode? probeMode)
        {
            // Builds a diffraction column mode from the live one without writing it to the
            // instrument. A probe mode selects TEM lens mode with that probe; null selects LM.
            // This mode only steers buffer validity and which list is returned.
            var columnMode = Instrument.Column.Mode;
            columnMode.ProjectorMode = ProjectorMode.ProjectorModeDiffraction;

            if (probeMode.HasValue)
            {
                columnMode.ProbeMode = probeMode.Value;
                columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeTEM;
            }
            else
            {
                columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeLM;
            }

            // If this mode fails IsValid, the buffer is rebuilt and tagged with this mode,
            // although its contents are still read from the live column mode.
            InvalidateCameraLengthBuffer(columnMode);
            return CameraLengthBuffer.GetCameraLengths(columnMode.ObjectiveLensMode);
        }

        /// <summary>
        /// Gets the camera lengths.
        /// </summary>
        /// <param name="objectiveLensMode">The objective lens mode.</param>
        /// <returns></returns>
        protected override IEnumerable<ICameraLength> GetCameraLengths(ObjectiveLensMode objectiveLensMode)
        {
            // Only the objective lens mode is overridden here; the projector mode stays whatever
            // the column currently has.
            var columnMode = Instrument.Column.Mode;
            columnMode.ObjectiveLensMode = objectiveLensMode;
            InvalidateCameraLengthBuffer(columnMode);

            return CameraLengthBuffer.GetCameraLengths(columnMode.ObjectiveLensMode);
        }

        /// <summary>
        /// Gets the magnifications.
        /// </summary>
        /// <param name="objectiveLensMode">The objective lens mode.</param>
        /// <returns></returns>
        protected override IReadOnlyDictionary<uint, IMagnification> GetTemMagnifications(ObjectiveLensMode objectiveLensMode)
        {
            // The buffer is checked against the live column mode rather than the requested lens
            // mode, because one buffer stores every lens mode's list.
            InvalidateMagnificationBuffer(Instrument.Column.Mode);
            var collection = MagnificationBuffer.GetTemMagnifications(objectiveLensMode);

            // Keys are the entries' indices, which are unique because they keep increasing across
            // the whole buffer build.
            return collection.ToDictionary(x => x.Index, x => (IMagnification) x);
        }

        /// <summary>
        ///     Updates the objective defocus by the specified step amount.
        /// </summary>
        /// <param name="deFocusChange">The objective defocus change step amount.</param>
        protected override void ChangeStemFocus(double deFocusChange)
        {
            //Assume objective defocus.. but get intensity defocus of objective defocus not available.
            try
            {
                // The change is relative: read the current defocus, add the step and write the
                // sum. Example: a defocus of -20 with a step of 5 writes -15.
                var currentDefocus = IOMIStemFocus3.GetObjectiveDefocus();
                IOMIStemFocus3.SetObjectiveDefocus(currentDefocus + deFocusChange);
            }
            catch (Exception e)
            {
                // If either objective call throws, the step is applied to the intensity defocus
                // instead, read fresh from the optics.
                Log.Developer2.Exception("Objective defocus is not available in this mode. Falling back to intensity defocus.", e);
                var currentDefocus = IOMIStemFocus3.GetIntensityDefocus();
                IOMIStemFocus3.SetIntensityDefocus(currentDefocus + deFocusChange);
            }
        }

        /// <summary>
        /// Gets the column mode.
        /// </summary>
        /// <returns></returns>
        protected virtual ColumnMode GetColumnMode()
        {
            // Reads the optics column mode and converts it. ThrowWhenNull is applied when the mode
            // does not expose IColumnMode2.
            var columnMode = IOMColumn2_5.GetMode().As<IColumnMode2>().ThrowWhenNull(nameof(GetColumnMode));
            return columnMode.ToColumnMode(true);
        }

        /// <summary>
        /// Sets the column mode.
        /// </summary>
        /// <param name="columnMode">The column mode.</param>
        protected virtual void SetColumnMode(ColumnMode columnMode)
        {
            // Starts from the current optics mode, so fields that ColumnMode does not carry keep
            // their values, then writes the whole mode back with SetMode.
            var iomColumnMode = IOMColumn2_5.GetMode().As<IColumnMode2>().ThrowWhenNull(nameof(GetColumnMode));
            iomColumnMode.UpdateIomColumnMode(columnMode);
            IOMColumn2_5.SetMode(iomColumnMode);
        }

        /// <summary>
        /// Retrieves the magnifications.
        /// </summary>
        /// <param name="columnMode">The column mode.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns></returns>
        protected virtual IEnumerable<Magnification> RetrieveMagnifications(ColumnMode columnMode, int startIndex)
        {
            // Lazy iterator: nothing is read from the optics until the sequence is enumerated.
            // Callers in this class enumerate it at once with ToList.
            var objectiveLensMode = columnMode.ObjectiveLensMode;
            var iomColumnMode = IOMColumn2_5.GetMode().As<IColumnMode2>().ThrowWhenNull("IOMIColumnMode2");
            iomColumnMode.UpdateIomColumnMode(columnMode);

            foreach (IomOpticsRCW.IMagnification iomMagnification in IOMOptics3.GetMagnifications(iomColumnMode))
            {
                // Filtered entries take no index, so indices stay contiguous. Example: startIndex
                // 1 with entries A, B (rejected) and C gives A=1 and C=2.
                if (IsMagnificationValid(iomColumnMode.ColumnOperatingMode, iomColumnMode.ProjectorMode, iomMagnification))
                {
                    yield return iomMagnification.ToOmpMagnification(objectiveLensMode)
                        .Set(x => x.Index = (uint)startIndex++);
                }
            }
        }

        /// <summary>
        /// Gets the magnification.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        protected virtual IMagnification GetMagnification(ColumnMode mode)
        {
            // Matches the optics' current magnification by lens mode, display value and sub mode.
            // Callers check the result for null or pass it on.
            var currentMagnification = IOMOptics3.GetMagnification();

            InvalidateMagnificationBuffer(mode);
            return MagnificationBuffer.Find(
                mode.ObjectiveLensMode,
                currentMagnification.DisplayValue,
                currentMagnification.MagnificationSubMode.ToOmpOpticalSubMode());
        }

        /// <summary>
        /// Retrieves the camera lengths.
        /// </summary>
        /// <param name="columnMode">The column mode.</param>
        /// <param name="startIndex">The start index.</param>
        /// <returns></returns>
        protected virtual IEnumerable<CameraLength> RetrieveCameraLengths(ColumnMode columnMode, int startIndex)
        {
            // Follows the RetrieveMagnifications pattern but has no validity filter, so every
            // camera length the optics lists gets an index.
            var objectiveLensMode = columnMode.ObjectiveLensMode;
            var iomColumnMode = IOMColumn2_5.GetMode().As<IColumnMode2>().ThrowWhenNull("IOMIColumnMode2");
            iomColumnMode.UpdateIomColumnMode(columnMode);

            foreach (IomOpticsRCW.ICameraLength iomCameraLength in IOMOptics3.GetCameraLengths(iomColumnMode))
            {
                yield return iomCameraLength.ToOmpCameraLength(objectiveLensMode)
                    .Set(x => x.Index = (uint)startIndex++);
            }
        }

        /// <summary>
        /// Sets the camera length.
        /// </summary>
        /// <param name="cameraLength">The camera length.</param>
        protected virtual void SetCameraLength(ICameraLength cameraLength)
        {
            // Hands the entry's optics object back to the optics; an IOMSource of another type
            // fails the cast.
            IOMOptics3.SetCameraLength((IomOpticsRCW.ICameraLength)cameraLength.IOMSource);
        }

        /// <summary>
        /// Rejects the TEM-diffraction and TEM-low-mag sub modes only when the column is Analytical
        /// and in imaging; every other combination passes.
        /// </summary>
        protected static bool IsMagnificationValid(enColumnOperatingMode columnOperatingMode, 
            enProjectorMode projectorMode, IomOpticsRCW.IMagnification magnification)
        {
            //Image filters/energy shift optics combination can cause the energy on the
            //plates to move from the center. We filter those magnifications here.
            if (columnOperatingMode == enColumnOperatingMode.enColumnOperatingModeAnalytical && 
                projectorMode == enProjectorMode.enProjectorModeImaging)
            {
                var subMode = magnification.MagnificationSubMode;
                if (subMode == enMagnificationSubMode.enMagnificationSubModeTEMDiffraction ||
                    subMode == enMagnificationSubMode.enMagnificationSubModeTEMLowMag)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Refreshes both buffers against the same mode. Each buffer is rebuilt only if it is
        /// missing or no longer valid for that mode.
        /// </summary>
        protected void InvalidateBuffers(ColumnMode mode)
        {
            InvalidateMagnificationBuffer(mode);
            InvalidateCameraLengthBuffer(mode);
        }
        /// <summary>
        /// A cached buffer is kept while IsValid accepts the mode. Otherwise the old buffer is
        /// disposed through DisposeStack and removed from the cache, then a new one is built. At
        /// most one magnification buffer is cached at a time.
        /// </summary>
        private void InvalidateMagnificationBuffer(ColumnMode mode)
        {
            lock (_magnificationBufferLock)
            {
                var isCached = IsCached(nameof(MagnificationBuffer));

                // IsCached is tested first because reading MagnificationBuffer with nothing cached
                // would throw.
                if (isCached && MagnificationBuffer.IsValid(mode))
                {
                    return;
                }

                if (isCached)
                {
                    DisposeStack.DisposeItem(MagnificationBuffer);
                    InvalidateCacheProperty(nameof(MagnificationBuffer));
                }

                // The new buffer is tagged with the given mode, which later IsValid checks compare
                // against. Its contents come from BuildMagnificationCollection, which reads the
                // live column mode.
                CacheProperty(() =>
                    new MagnificationBuffer(DisposeStack, BuildMagnificationCollection(), mode)
                    , nameof(MagnificationBuffer));
            }
        }
        /// <summary>
        /// Same keep, dispose, rebuild and cache sequence as InvalidateMagnificationBuffer, for
        /// camera lengths.
        /// </summary>
        private void InvalidateCameraLengthBuffer(ColumnMode mode)
        {
            lock (_cameraLengthBufferLock)
            {
                var isCached = IsCached(nameof(CameraLengthBuffer));

                if (isCached && CameraLengthBuffer.IsValid(mode))
                {
                    return;
                }

                if (isCached)
                {
                    DisposeStack.DisposeItem(CameraLengthBuffer);
                    InvalidateCacheProperty(nameof(CameraLengthBuffer));
                }

                CacheProperty(() => new CameraLengthBuffer(DisposeStack, BuildCameraLengthCollection(), mode)
                    , nameof(CameraLengthBuffer));
            }
        }

        /// <summary>
        /// Builds the magnification collection.
        /// </summary>
        /// <returns></returns>
        private IDictionary<ObjectiveLensMode, ICollection<Magnification>> BuildMagnificationCollection()
        {
            // Builds the LM, TEM and optional Lorentz lists by changing a local column mode set to
            // imaging; this method does not call SetColumnMode.
            var collection = new Dictionary<ObjectiveLensMode, ICollection<Magnification>>();

            var columnMode = GetColumnMode();
            // The XL flag read here decides whether a Lorentz list is built, and its value is
            // restored for TEM after LM retrieval.
            var lorentzModeWasEnabled = columnMode.XLMode;
            columnMode.ProjectorMode = ProjectorMode.ProjectorModeImaging;

            columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeLM;

            // A missing app setting counts as false, so by default the LM magnifications are
            // retrieved with XL mode off.
            var allowXLModeLowMagnification = PlatformAccess.ConfigHelper.GetBoolFromAppSettings("AllowXLModeForLM") ?? false;
            if (!allowXLModeLowMagnification)
            {
                columnMode.XLMode = false;
            }

            // Indices run across lens modes: LM starts at 1, TEM follows the last LM index, and
            // Lorentz follows the last TEM index. Example: 5 LM and 20 TEM entries give LM 1–5,
            // TEM 6–25 and Lorentz from 26.
            var lmMagnifications = RetrieveMagnifications(columnMode, 1).ToList();

            collection.Add(columnMode.ObjectiveLensMode, lmMagnifications);

            columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeTEM;
            // XL is restored to its original value for the TEM list, whatever was applied for LM.
            columnMode.XLMode = lorentzModeWasEnabled;

            var temMagnifications = RetrieveMagnifications(columnMode, lmMagnifications.Count + 1).ToList();

            collection.Add(columnMode.ObjectiveLensMode, temMagnifications);

            // The Lorentz list is added only if XL was off and the configuration offers Lorentz;
            // otherwise the dictionary has no Lorentz key.
            if (!lorentzModeWasEnabled && Instrument.Configuration.IsLorentzModeAvailable)
            {
                columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeLorentz;

                var lorentzMagnifications = RetrieveMagnifications(columnMode, lmMagnifications.Count + temMagnifications.Count + 1).ToList();

                collection.Add(columnMode.ObjectiveLensMode, lorentzMagnifications);
            }

            return collection;
        }

        /// <summary>
        /// Builds the camera length collection.
        /// </summary>
        /// <returns></returns>
        private IDictionary<ObjectiveLensMode, ICollection<CameraLength>> BuildCameraLengthCollection()
        {
            var collection = new Dictionary<ObjectiveLensMode, ICollection<CameraLength>>();

            // Retrieves in a fixed Analytical, Microprobe, diffraction mode and varies only the
            // objective lens mode. The lists therefore do not follow the live operating or probe
            // mode.
            var columnMode = GetColumnMode();
            columnMode.ColumnOperatingMode = ColumnOperatingMode.ColumnOperatingModeAnalytical;
            columnMode.ProbeMode = ProbeMode.ProbeModeMicroprobe;
            columnMode.ProjectorMode = ProjectorMode.ProjectorModeDiffraction;
            columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeLM;

            // Unlike magnifications, each lens mode's camera lengths are indexed from 1 on their
            // own. That is why camera-length lookups always pass a lens mode.
            var lmCameraLengths = RetrieveCameraLengths(columnMode, 1).ToList();

            collection.Add(columnMode.ObjectiveLensMode, lmCameraLengths);

            columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeTEM;

            var temCameraLengths = RetrieveCameraLengths(columnMode, 1).ToList();

            collection.Add(columnMode.ObjectiveLensMode, temCameraLengths);

            // Lorentz camera lengths depend only on the configuration, not on the XL flag.
            if (Instrument.Configuration.IsLorentzModeAvailable)
            {
                columnMode.ObjectiveLensMode = ObjectiveLensMode.ObjectiveLensModeLorentz;

                var lorentzCameraLengths = RetrieveCameraLengths(columnMode, 1).ToList();

                collection.Add(columnMode.ObjectiveLensMode, lorentzCameraLengths);
            }
            return collection;
        }

        /// <summary>
        /// Writes the lens mode through Instrument.Column.Mode before applying the magnification,
        /// the same order the index setter uses.
        /// </summary>
        private void SetClosestMagnification(ColumnMode mode, ObjectiveLensMode objectiveLensMode, Magnification closestMagnification)
        {
            mode.ObjectiveLensMode = objectiveLensMode;
            Instrument.Column.Mode = mode;
            SetMagnification(closestMagnification);
        }

        /// <summary>
        /// The optical mode comes from the lens mode and projector mode. The sub mode is None for
        /// diffraction in LM, TEM or Lorentz and for LM imaging, and comes from the callback for
        /// TEM or Lorentz imaging. Any other combination sets both values to Undefined.
        /// </summary>
        private (OpticalMode, OpticalSubMode) GetOpticalModes(
            Func<OpticalSubMode> opticalSubModeBasedOnCurrentMagnificationFunc)
        {
            var mode = GetColumnMode();
            var projectorMode = mode.ProjectorMode;
            var objectiveLensMode = mode.ObjectiveLensMode;

            var opticalMode = objectiveLensMode.ToOmpOpticalMode(projectorMode);
            OpticalSubMode opticalSubMode;

            var isSubModeLowMagnificationInTem = 
                projectorMode == ProjectorMode.ProjectorModeImaging && 
                objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLM;

            if (projectorMode == ProjectorMode.ProjectorModeDiffraction &&
                objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLM ||
                (projectorMode == ProjectorMode.ProjectorModeDiffraction &&
                 (objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeTEM || objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLorentz)) ||
                isSubModeLowMagnificationInTem)
            {
                opticalSubMode = OpticalSubMode.OpticalSubModeNone;
            }
            else if (projectorMode == ProjectorMode.ProjectorModeImaging &&
                     (objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeTEM ||
                      objectiveLensMode == ObjectiveLensMode.ObjectiveLensModeLorentz))
            {
                // The callback runs only here, so its buffer work happens only in TEM or Lorentz
                // imaging.
                opticalSubMode = opticalSubModeBasedOnCurrentMagnificationFunc();
            }
            else
            {
                opticalMode = OpticalMode.OpticalModeUndefined;
                opticalSubMode = OpticalSubMode.OpticalSubModeUndefined;
            }

            return (opticalMode, opticalSubMode);
        }

        /// <summary>
        /// Callback that yields None without reading the optics.
        /// </summary>
        private static OpticalSubMode SkipOpticalSubMode()
            => OpticalSubMode.OpticalSubModeNone;

        /// <summary>
        /// Refreshes the buffer for the live mode, then takes the sub mode of the entry matching
        /// the current magnification.
        /// </summary>
        private OpticalSubMode GetOpticalSubModeBasedOnCurrentMagnification()
        {
            var mode = GetColumnMode();
            InvalidateMagnificationBuffer(mode);
            return GetMagnification(mode).OpticalSubMode;
        }

        private void SubscribeToEvents(IOptics2Events_Event events)
        {
            // Each Associate call pairs the add and remove lambdas, and the result is pushed on
            // DisposeStack. The removal is thereby tied to that stack rather than to a separate
            // unsubscribe method.
            DisposeStack.Push(events.Associate(
                @event => @event.MagnificationChanged += OnMagnificationChanged,
                @event => @event.MagnificationChanged -= OnMagnificationChanged));
            DisposeStack.Push(events.Associate(
                @event => @event.FullScanFieldOfViewChanged += OnFullScanFieldOfViewChanged,
                @event => @event.FullScanFieldOfViewChanged -= OnFullScanFieldOfViewChanged));
        }
        private void OnMagnificationChanged(IomOpticsRCW.IMagnification value)
        {
            // The event's magnification value is not used; only the base notification is raised.
            RaiseMagnificationChanged();
        }
        private void OnFullScanFieldOfViewChanged(CoordinateFloat value)
        {
            // The coordinate payload is ignored as well; only the base notification is raised.
            RaiseFullScanFieldOfViewChanged();
        }
    }
}
