/*
 * Adapts a version-2 aperture mechanism to the base class, with the same aperture wrapping, event
 * forwarding and command sequencing as the first adapter. It differs in two ways. The Id is
 * derived from the mechanism's name string, and unrecognised names are logged. Enable and Disable
 * read the current state first and only issue the hardware command when the state would change.
 * Apertures are wrapped once per underlying aperture, and the selected one is looked up by name
 * among them.
 */
namespace TemApp.OneOmp.IOM4.Pillar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Types;
    using Rendario.Common.gen;
    using IomApertureMechanismRCW;
    using IApertureMechanism = IomApertureMechanismRCW.IApertureMechanism;

    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.IOM4.Extensions;
    using TemApp.OneOmp.Interfaces;

    using IAperture = Rendario.Applications.Common.Omp.Interface.IAperture;
    using IomAperture = IomApertureMechanismRCW.IAperture;

    public class ApertureMechanism2 : ApertureMechanismBase<IApertureMechanism2>
    {
        /// <summary>
        /// The name is converted to an id, and a name with no mapping becomes
        /// ApertureMechanismId.Unknown. The whole conversion is passed to CacheProperty.
        /// </summary>
        protected override ApertureMechanismId Id => CacheProperty(
            () =>
            {
                string name = IOMApertureMechanism.Name;
                var id = ApertureMechanismConversions.ToOmpApertureMechanismId(name);
                // The Unknown mapping is logged at Developer1 level, and processing continues with
                // Unknown instead of failing.
                if (id == ApertureMechanismId.Unknown)
                {
                    Log.Developer1.Information($"{nameof(ApertureMechanism)} with {nameof(IApertureMechanism.Name)}({name}) is not recognized and has been mapped to {nameof(ApertureMechanismId.Unknown)}");
                }

                return id;
            });

        protected override string Name => CacheProperty(() => IOMApertureMechanism.Name);

        protected override ApertureMechanismType Type => CacheProperty(() => IOMApertureMechanism.Type.ToOmpApertureMechanismType());

        protected override ApertureMechanismState State => IOMApertureMechanism.State.ToOmpApertureMechanismState();

        protected override bool IsRetractable => CacheProperty(() => IOMApertureMechanism.IsRetractable);

        protected override Vector StripPosition => IOMApertureMechanism.StripPosition.ToVector();

        /// <summary>
        /// Each underlying aperture gets an Aperture built with this mechanism's dispose stack,
        /// platform access and instrument; the list goes through CacheProperty.
        /// </summary>
        protected override IEnumerable<IAperture> Apertures => CacheProperty(() =>
        {
            var ret = new List<IAperture>();
            foreach (IomAperture iomAperture in IOMApertureMechanism.Apertures)
            {
                ret.Add(new Aperture(DisposeStack, PlatformAccess, Instrument, iomAperture));
            }

            return ret;
        });

        protected override IAperture SelectedAperture
        {
            get
            {
                try
                {
                    // A mechanism that is not inserted reports no selection and returns null
                    // before the hardware selection is read.
                    if (State != ApertureMechanismState.Inserted)
                    {
                        return null;
                    }

                    var selectedApertureName = IOMApertureMechanism.SelectedAperture.Name;
                    // The first wrapped aperture whose name equals the hardware's selected name is
                    // returned, or null if none matches.
                    return Apertures.FirstOrDefault(x =>
                    {
                        return x.Name == selectedApertureName;
                    });
                }
                catch (Exception x)
                {
                    // Failures while reading state or selection are logged and reported as null,
                    // just like having no selection.
                    Log.Developer2.Error($"{nameof(SelectedAperture)}: {x}");
                    return null;
                }
            }
        }

        protected override int CurrentPhasePlatePresetPosition => IOMApertureMechanism.CurrentPhasePlatePresetPosition;

        #region Logging

        /// <summary>
        /// A single static logger is shared by all instances of this class.
        /// </summary>
        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(ApertureMechanism));

        #endregion

        public ApertureMechanism2(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IApertureMechanism2 iomApertureMechanism)
            : base(disposeStack, platformAccess, instrument, iomApertureMechanism)
        {
            SubscribeToEvents(iomApertureMechanism);
        }

        protected override void Disable()
        {
            // Disable sends the command only when the state is not already Disabled, so repeated
            // calls are harmless no-ops.
            if (State != ApertureMechanismState.Disabled)
            {
                IOMApertureMechanism.Disable();
            }
        }

        protected override void Enable()
        {
            // Any state other than Disabled, such as Inserted or Retracted, counts as already
            // enabled, so Enable does nothing then.
            if (State == ApertureMechanismState.Disabled)
            {
                IOMApertureMechanism.Enable();
            }
        }

        protected override bool IsBlocked => IOMApertureMechanism.IsBlocked;

        protected override void Insert()
        {
            // The call order is: wait for permission, send Insert, then block until the mechanism
            // reports Inserted.
            WaitForIsAllowed();
            IOMApertureMechanism.Insert();
            WaitForState(ApertureMechanismState.Inserted);
        }

        protected override void Retract()
        {
            // Retract skips the IsAllowed wait and only blocks until Retracted is reported.
            IOMApertureMechanism.Retract();
            WaitForState(ApertureMechanismState.Retracted);
        }

        protected override void SelectAperture(IAperture aperture)
        {
            WaitForIsAllowed();
            // The aperture's IOMSource must be the underlying aperture object, otherwise the cast
            // throws InvalidCastException.
            IOMApertureMechanism.SelectAperture((IomAperture)aperture.IOMSource);
        }

        protected override void SelectNextPhasePlatePresetPosition()
        {
            WaitForIsAllowed();
            IOMApertureMechanism.SelectNextPhasePlatePresetPosition();
        }

        private void SubscribeToEvents(IApertureMechanism2 iomApertureMechanism)
        {
            // ThrowWhenNull is applied to the events interface cast, and the subscription below is
            // then pushed onto DisposeStack to tie it to that stack's lifetime.
            var iomIApertureMechanismEvents =
                iomApertureMechanism.As<IApertureMechanismEvents_Event>()
                    .ThrowWhenNull("IOMIApertureMechanismEvents");
            DisposeStack.Push(
                iomIApertureMechanismEvents.Associate(
                    hostEvents: x =>
                        {
                            x.SelectedApertureChanged += OnSelectedApertureChanged;
                            x.StateChanged += OnStateChanged;
                        },
                    hostEventHandlers: x =>
                        {
                            x.SelectedApertureChanged -= OnSelectedApertureChanged;
                            x.StateChanged -= OnStateChanged;
                        }));
        }

        private void OnSelectedApertureChanged()
        {
            RaiseSelectedApertureChanged();
        }

        private void OnStateChanged(enApertureMechanismState state)
        {
            // Uses the name-derived Id, which may be Unknown, when raising the converted state
            // change.
            RaiseApertureMechanismStateChanged(Id, state.ToOmpApertureMechanismState());
        }
    }
}
