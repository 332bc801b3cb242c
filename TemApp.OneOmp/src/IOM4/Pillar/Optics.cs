/*
 * Connects the instrument's optics objects to the RendarioOmp optics properties and operations
 * declared by OpticsBase. The constructor resolves the column, optics, alignments, deflector and
 * lens interfaces once, and the constructor fails at once if the column or optics interface is
 * missing. Sub-components such as illumination, energy filter and biprisms are built on first use
 * through CacheProperty and share the instance's DisposeStack. Blanking, normalization and
 * alignment save and load are forwarded to those objects. When AberrationFreeImageBeamShift is
 * allowed and calibrated at construction, it is switched on and turned back on whenever it reports
 * itself disabled. Optics2 routes blanking through the prespecimen blanker instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using RendarioOmp = Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Common.Omp.Interface.Types;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Formatters;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Generic.Pillar;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class Optics : OpticsBase<IomCoreRCW.IColumn3>
    {
        protected IomOpticsRCW.IColumn2_5 IOMColumn2_5 { get; }
        protected IomOpticsRCW.IOptics3 IOMOptics3 { get; }
        protected IomOpticsRCW.IOptics4 IOMOptics4 { get; }
        protected IomOpticsAlignmentsRCW.IOpticsAlignments3 IOMIOpticsAlignments3 { get; }
        protected IomOpticsRCW.IDeflectorCollection2 IOMIDeflectorCollection2 { get; }
        protected IomOpticsRCW.ILensCollection IOMILensCollection { get; }
        /// <summary>
        /// Not cached: each access looks up the normalization object again and throws if it does
        /// not implement INormalization.
        /// </summary>
        protected IomOpticsRCW.INormalization IOMINormalization => IOMColumn2_5.Normalization.As<IomOpticsRCW.INormalization>().ThrowWhenNull();
        /// <summary>
        /// Cached after the first read, and both forms end in a backslash. One product family gets
        /// a fixed directory, and any other gets one built from its family name, so family X gives
        /// c:\X\alg\.
        /// </summary>
        protected string AlignmentsDirectory => CacheProperty(() => Instrument.Configuration.ProductFamily == RendarioOmp.MicroscopeType.Talos
                                                     ? @"c:\Tecnai\alg\"
                                                     : $@"c:\{Instrument.Configuration.ProductFamily}\alg\");

        /// <summary>
        /// This and the next three properties look up their collection item on every access and
        /// throw if the item lacks the requested interface.
        /// </summary>
        protected IomOpticsRCW.IBeamAcDeflector IOMBeamAcDeflector => IOMIDeflectorCollection2[IomOpticsRCW.enDeflector.BEAM_ACSHIFT].As<IomOpticsRCW.IBeamAcDeflector>().ThrowWhenNull();
        protected IomOpticsRCW.ICondenserDcDeflector2 IOMCondenserDcDeflector2 => IOMIDeflectorCollection2[IomOpticsRCW.enDeflector.COND_DCSHIFT].As<IomOpticsRCW.ICondenserDcDeflector2>().ThrowWhenNull();
        protected IomOpticsRCW.IC3Lens IOMC3Lens => IOMILensCollection[IomOpticsRCW.enLens.LENS_C3].As<IomOpticsRCW.IC3Lens>().ThrowWhenNull();
        protected IomOpticsRCW.IObjectiveLens2 IOMObjectiveLens => IOMILensCollection[IomOpticsRCW.enLens.LENS_OBJ].As<IomOpticsRCW.IObjectiveLens2>().ThrowWhenNull();

        /// <summary>
        /// ImplementationSelector picks the projection implementation that fits this column, and
        /// the choice is cached for the instance's lifetime.
        /// </summary>
        protected override RendarioOmp.IProjection Projection => CacheProperty(() =>
        {
            return ImplementationSelector.GetSupportedProjection(DisposeStack,
                                                                 PlatformAccess,
                                                                 Instrument,
                                                                 IOMColumn);
        });

        protected override RendarioOmp.IIllumination Illumination => CacheProperty(() =>
        {
            Log.Developer2.Information($"Using {typeof(Illumination4)} for TEM.");
            return new Illumination4(DisposeStack, PlatformAccess, Instrument, IOMColumn2_5, IOMOptics3);
        });

        protected override RendarioOmp.IAberrationFreeImageBeamShift AberrationFreeImageBeamShift => CacheProperty(() =>
            new AberrationFreeImageBeamShift(DisposeStack, PlatformAccess, Instrument, PlatformAccess.ConfigHelper, IOMOptics3));

        /// <summary>
        /// Because of CacheProperty, GetSupportedEnergyFilter is reached through this property once
        /// per instance.
        /// </summary>
        protected override RendarioOmp.IEnergyFilter EnergyFilter => CacheProperty(() =>
        {
            return GetSupportedEnergyFilter(IOMEnergyFilter);
        });

        protected override RendarioOmp.IProbeCorrector ProbeCorrector => CacheProperty(() =>
            new ProbeCorrector(DisposeStack, PlatformAccess, Instrument, IOMOptics3));
        protected override RendarioOmp.IDistortionCorrection DistortionCorrection => CacheProperty(() =>
            new DistortionCorrection(DisposeStack, PlatformAccess, Instrument, IOMOptics3));

        protected override RendarioOmp.IBeamAcDeflectorAlignments BeamAcDeflectorAlignments => CacheProperty(() =>
            new BeamAcDeflectorAlignments(DisposeStack, PlatformAccess, Instrument, IOMOptics3, IOMBeamAcDeflector.Alignments));
        protected override RendarioOmp.ICondenserDcDeflectorAlignments CondenserDcDeflectorAlignments => CacheProperty(() =>
            new CondenserDcDeflectorAlignments(DisposeStack, PlatformAccess, Instrument, IOMCondenserDcDeflector2.Alignments.As<IomOpticsAlignmentsRCW.ICondenserDcDeflectorAlignments3>()));

        protected override bool AutoNormalizeEnabled
        {
            get => IOMINormalization.AutoNormalizeEnabled;
            set => IOMINormalization.AutoNormalizeEnabled = value;
        }
        protected override double C3ImageDistanceParallelOffset
        {
            get => IOMC3Lens.ImageDistanceParallelOffset;
            set => IOMC3Lens.ImageDistanceParallelOffset = value;
        }
        /// <summary>
        /// Read live on every access, whereas ObjectiveLensType below is cached, so the lens type
        /// is taken as fixed for the instance.
        /// </summary>
        protected override double SphericalAberrationCoefficient => IOMObjectiveLens.LensProperties.As<IomOpticsRCW.IObjectiveLensProperties2>().SphericalAberrationCoefficient;
        protected override RendarioOmp.ObjectiveLensType ObjectiveLensType => CacheProperty(() =>
            IOMObjectiveLens.LensProperties.As<IomOpticsRCW.IObjectiveLensProperties2>().LensType.ToOmpObjectiveLensType());
        protected override double IntensityPreset
        {
            get => IOMIOpticsAlignments3.IntensityPreset;
            set => IOMIOpticsAlignments3.IntensityPreset = value;
        }

        /// <summary>
        /// Always true here, because the condenser DC deflector is always present.
        /// </summary>
        protected override bool AreCondenserDcDeflectorAlignmentsAvailable => true;

        /// <summary>
        /// Built once. It yields UnAvailableBiprisms when the optics object has no biprism support.
        /// </summary>
        protected override RendarioOmp.IBiprisms Biprisms => CacheProperty(GetBiprisms);


        public Optics(IDisposeStack disposeStack, RendarioOmp.IInstrument instrument, IPlatformAccess platformAccess, IomCoreRCW.IColumn3 iomColumn, object iomEnergyFilter) :
            base(disposeStack, instrument, platformAccess, iomColumn, iomEnergyFilter)
        {
            IOMColumn2_5 = iomColumn.Column.As<IomOpticsRCW.IColumn2_5>().ThrowWhenNull("IOMIColumn2_5");
            IOMOptics3 = iomColumn.Optics.As<IomOpticsRCW.IOptics3>().ThrowWhenNull("IOMIOptics3");
            // No null check: IOMOptics4 may be null, and GetBiprisms tests for that.
            IOMOptics4 = iomColumn.Optics.As<IomOpticsRCW.IOptics4>();
            IOMIOpticsAlignments3 = IOMOptics3.Alignments.As<IomOpticsAlignmentsRCW.IOpticsAlignments3>();
            IOMIDeflectorCollection2 = IOMOptics3.Deflectors.As<IomOpticsRCW.IDeflectorCollection2>();
            IOMILensCollection = IOMOptics3.Lenses.As<IomOpticsRCW.ILensCollection>();

            // Reading IsAfisAllowed creates and caches the AberrationFreeImageBeamShift component
            // during construction.
            if (IsAfisAllowed)
            {
                Log.Developer2.Information("AFIS allowed, enabling AFIS");
                // EnableAFIS(false) subscribes to IsEnabledChanged. DisableAfis, given as the
                // second action, unsubscribes before disabling.
                DisposeStack.Push(new DisposableAction(() => EnableAFIS(false), DisableAfis));
            }
            else
            {
                Log.Developer2.Information("AFIS not allowed");
            }
        }

        protected override void BlankBeam() => IOMColumn2_5.BlankBeam();

        /// <summary>
        /// Returns early if the beam is already unblanked, so no settling wait happens in that
        /// case.
        /// </summary>
        protected override void UnBlankBeam()
        {
            if (!IOMColumn2_5.GetBeamBlanked())
            {
                return;
            }

            // A negative configured settling time means it was never set. It is initialised and
            // saved once, and later calls reuse the stored value.
            if (Instrument.OmpConfiguration.BeamBlankerUnblankSettingTime < 0)
            {
                InitializeBlankerSettlingTime();
            }

            var settlingTime = TimeSpan.FromSeconds(Instrument.OmpConfiguration.BeamBlankerUnblankSettingTime);

            IOMColumn2_5.UnblankBeam();
            Log.Developer2.Information("UnBlankBeam", $"Beam unBlanked. Wait for settling time: {TimeSpanFormatter.Format(settlingTime)}.");

            // Blocks the calling thread for the full settling time before returning.
            Task.Delay(settlingTime).Wait();
        }

        protected override bool IsBeamBlanked() => IOMColumn2_5.GetBeamBlanked();

        protected override ForcedBlankState ForcedBlankState => IOMColumn2_5.GetForcedBlankState().ToOmpForcedBlankState();

        /// <summary>
        /// Converts the selected lenses into normalization property entries and runs them in one
        /// Execute call.
        /// </summary>
        protected override void NormalizeLenses(RendarioOmp.Lenses lenses) =>
            IOMINormalization.Execute(lenses.ToIomNormalizationProperties().ToArray());

        protected override Rendario.Common.gen.ITransformationMatrix2D GetImageShiftToBeamShiftConversionMatrix() => IOMIOpticsAlignments3.ImageShiftToBeamShiftConversionMatrix;

        /// <summary>
        /// Nothing is deactivated on this platform, and false reports that.
        /// </summary>
        protected override bool DeactivateDoseProtector(RendarioOmp.ICameraDetector doseSensitiveCamera) => false;

        protected override string GetAlignmentsFolder() => AlignmentsDirectory;

        /// <summary>
        /// Deletes any existing file first, so that the later existence poll can succeed only once
        /// the new file has been written.
        /// </summary>
        protected override Uri SaveAlignmentsToFile(string fileName)
        {
            var fullName = GetAlignmentFullFileName(fileName);

            PlatformAccess.FileSystemProvider.DeleteFileSafe(fullName);
            // The alignments object gets the bare name, while the poll below checks the full path
            // under AlignmentsDirectory with the extension added.
            IOMIOpticsAlignments3.SaveToFile(fileName);

            // Polls for the file until the timeout expires. If the file never appears, an
            // OpticsException is thrown instead of a Uri being returned.
            if (!PlatformAccess.FileSystemProvider.RetryUntil(x => x.FileExists(fullName), Constants.SaveAlignmentsToFileTimeout, Constants.SaveAlignmentsToFilePollInterval))
            {
                throw new RendarioOmp.OpticsException("Could not save alignment file.");
            }

            return new Uri(fullName);
        }

        protected override void LoadAlignmentsFromFile(string fileName)
        {
            var fullName = GetAlignmentFullFileName(fileName);

            // Checks for the file up front, so a missing file surfaces as FileNotFoundException
            // naming the full path.
            if (!PlatformAccess.FileSystemProvider.FileExists(fullName))
            {
                throw new FileNotFoundException($"Alignment file '{fullName}' not found.");
            }

            IOMIOpticsAlignments3.LoadFromFile(fileName);
        }

        /// <summary>
        /// Persists the current alignments to the registry, unlike SaveAlignmentsToFile, which
        /// writes a file.
        /// </summary>
        protected override void SaveAlignments() => IOMIOpticsAlignments3.SaveToRegistry();

        /// <summary>
        /// Switch cases are tested in order, so an object implementing both IEnergyFilter4 and
        /// IEnergyFilter gets EnergyFilter4. Null gives the UnAvailableEnergyFilter singleton, and
        /// any other type throws EnergyFilterException.
        /// </summary>
        protected virtual RendarioOmp.IEnergyFilter GetSupportedEnergyFilter(object energyFilter)
        {
            switch (energyFilter)
            {
                case null:
                    Log.Developer1.Information($"No EnergyFilter present, returning {nameof(UnAvailableEnergyFilter)}.");
                    return UnAvailableEnergyFilter.Instance;

                case IOM.IEnergyFilter4 energyFilter4:
                    Log.Developer1.Information($"Detected {nameof(IOM.IEnergyFilter4)}, returning {typeof(EnergyFilter4).FullName}.");
                    return new EnergyFilter4(DisposeStack, PlatformAccess, Instrument, energyFilter4);

                case IOM.IEnergyFilter iomEnergyFilter:
                    Log.Developer1.Information($"Detected {nameof(IOM.IEnergyFilter)}, returning {typeof(EnergyFilter).FullName}.");
                    return new EnergyFilter(DisposeStack, PlatformAccess, Instrument, iomEnergyFilter);

                default:
                    throw new RendarioOmp.EnergyFilterException($"'{energyFilter}' is not supported.");
            }
        }

        /// <summary>
        /// Both conditions are required: allowed but uncalibrated means false.
        /// </summary>
        protected bool IsAfisAllowed => AberrationFreeImageBeamShift.IsAllowed && AberrationFreeImageBeamShift.IsCalibrated;

        /// <summary>
        /// The guard is repeated here, so calling this method when a value is already stored
        /// changes nothing. The chosen value is saved, so later runs skip this step.
        /// </summary>
        private void InitializeBlankerSettlingTime()
        {
            if (Instrument.OmpConfiguration.BeamBlankerUnblankSettingTime >= 0)
            {
                return;
            }

            Instrument.OmpConfiguration.BeamBlankerUnblankSettingTime = Instrument.Configuration.ProductFamily == RendarioOmp.MicroscopeType.Talos
                ? Constants.TalosBeamBlankerUnBlankSettlingTimeInSeconds
                : Constants.DefaultFastBeamBlankerUnBlankSettlingTimeInSeconds;

            Instrument.OmpConfiguration.Save();
        }

        private string GetAlignmentFullFileName(string fileName) => Path.Combine(AlignmentsDirectory, fileName + Constants.AlignmentsFileExtension);

        /// <summary>
        /// skipSubscription is true only when re-enabling from the event handler. Subscribing there
        /// again would add a second handler, which would then fire twice for each change.
        /// </summary>
        private void EnableAFIS(bool skipSubscription = false)
        {
            AberrationFreeImageBeamShift.Enable();
            if (!skipSubscription)
            {
                AberrationFreeImageBeamShift.IsEnabledChanged += OnAberrationFreeImageBeamShiftIsEnabledChanged;
            }
        }

        private void DisableAfis()
        {
            // Unsubscribes before disabling, so the Disable call does not trigger the handler and
            // switch the feature straight back on.
            AberrationFreeImageBeamShift.IsEnabledChanged -= OnAberrationFreeImageBeamShiftIsEnabledChanged;
            AberrationFreeImageBeamShift.Disable();
        }

        private void OnAberrationFreeImageBeamShiftIsEnabledChanged(object sender, Rendario.EventArgs<bool> e)
        {
            // e.Data true means the feature is now enabled, so there is nothing to do. Only a
            // change to disabled triggers re-enabling.
            if (e.Data)
            {
                return;
            }

            Log.Developer1.Information("AFIS was disabled, re-enabling it.");
            EnableAFIS(skipSubscription: true);

        }

        /// <summary>
        /// Null-conditional access covers both a missing IOptics4 and one that does not implement
        /// IBiprisms.
        /// </summary>
        private RendarioOmp.IBiprisms GetBiprisms() => IOMOptics4?.As<IomOpticsRCW.IBiprisms>() is null
            ? (RendarioOmp.IBiprisms)new UnAvailableBiprisms()
            : new Biprisms(DisposeStack, PlatformAccess, IOMOptics4.As<IomOpticsRCW.IBiprisms>());
    }

    /// <summary>
    /// Its base constructor runs first, including the AberrationFreeImageBeamShift setup, and then
    /// it resolves the column 2.7 blanker chain, throwing if any link is missing.
    /// </summary>
    public class Optics2 : Optics
    {
        protected IomOpticsRCW.IColumn2_7 IOMColumn2_7 { get; }
        protected IomOpticsRCW.IPrespecimenBlanker PreSpecimenBlanker { get; }

        protected IomOpticsRCW.IBlanker AvailableBlanker { get; }

        public Optics2(IDisposeStack disposeStack, RendarioOmp.IInstrument instrument, IPlatformAccess platformAccess, IomCoreRCW.IColumn3 iomColumn, object iomEnergyFilter) :
            base(disposeStack, instrument, platformAccess, iomColumn, iomEnergyFilter)
        {
            IOMColumn2_7 = iomColumn.Column.As<IomOpticsRCW.IColumn2_7>().ThrowWhenNull("IOMIColumn2_7");
            PreSpecimenBlanker = IOMColumn2_7.PrespecimenBlanker.As<IomOpticsRCW.IPrespecimenBlanker>().ThrowWhenNull("IOMIPrespecimenBlanker");
            AvailableBlanker = PreSpecimenBlanker.Blanker.As<IomOpticsRCW.IBlanker>().ThrowWhenNull("IOMIBlanker");
        }

        /// <summary>
        /// Unlike the base version, there is no already-unblanked check and no settling wait here.
        /// </summary>
        protected override void UnBlankBeam()
        {
            AvailableBlanker.UnblankBeam();
        }

        protected override void BlankBeam()
        {
            AvailableBlanker.BlankBeam();
        }

        protected override bool IsBeamBlanked() => AvailableBlanker.IsBeamBlanked;

        /// <summary>
        /// Derived from the prespecimen blanker's safety state rather than from the column's forced
        /// blank state.
        /// </summary>
        protected override ForcedBlankState ForcedBlankState => PreSpecimenBlanker.SafetyBlankerState.ToForcedBlankState();
    }
}
