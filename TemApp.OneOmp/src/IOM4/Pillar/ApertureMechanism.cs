/*
 * Adapts an aperture mechanism to the base class, converting its id, type and state enums and
 * wrapping each of its apertures in Aperture. The constructor subscribes to selection and state
 * change events and hands the subscription to the dispose stack. Most commands wait for IsAllowed
 * before calling the hardware, and Insert and Retract then block until the reported state matches.
 * The selected aperture is found by matching names against the Apertures list instead of being
 * wrapped anew.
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

    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Base;
    using TemApp.OneOmp.Extensions;
    using TemApp.OneOmp.IOM4.Extensions;
    using TemApp.OneOmp.Interfaces;

    using IAperture = Rendario.Applications.Common.Omp.Interface.IAperture;
    using IomAperture = IomApertureMechanismRCW.IAperture;
    using IApertureMechanism = IomApertureMechanismRCW.IApertureMechanism;

    public class ApertureMechanism : ApertureMechanismBase<IApertureMechanism>
    {
        protected override ApertureMechanismId Id => CacheProperty(() => IOMApertureMechanism.Id.ToOmpApertureMechanismId());

        protected override string Name => CacheProperty(() => IOMApertureMechanism.Name);

        protected override ApertureMechanismType Type => CacheProperty(() => IOMApertureMechanism.Type.ToOmpApertureMechanismType());

        protected override ApertureMechanismState State => IOMApertureMechanism.State.ToOmpApertureMechanismState();

        protected override bool IsRetractable => CacheProperty(() => IOMApertureMechanism.IsRetractable);

        protected override Vector StripPosition => IOMApertureMechanism.StripPosition.ToVector();

        /// <summary>
        /// Builds one Aperture per underlying aperture, sharing this object's dispose stack,
        /// platform access and instrument; the whole list is passed through CacheProperty.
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
                    // Only an inserted mechanism reports a selection. In any other state the
                    // getter returns null without asking the hardware which aperture is selected.
                    if (State != ApertureMechanismState.Inserted)
                    {
                        return null;
                    }

                    var selectedApertureName = IOMApertureMechanism.SelectedAperture.Name;
                    // Matching is by name only, so the first aperture with that name wins, and
                    // null is returned when no name matches.
                    return Apertures.FirstOrDefault(x =>
                    {
                        return x.Name == selectedApertureName;
                    });
                }
                catch (Exception x)
                {
                    // Any exception from reading the state or the selection is logged and turned
                    // into null, so callers see it the same way as having no selection.
                    Log.Developer2.Error($"{nameof(SelectedAperture)}: {x}");
                    return null;
                }
            }
        }

        protected override int CurrentPhasePlatePresetPosition => IOMApertureMechanism.CurrentPhasePlatePresetPosition;

        #region Logging

        /// <summary>
        /// A single static logger is shared by all instances and tagged with this type.
        /// </summary>
        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(ApertureMechanism));

        #endregion

        public ApertureMechanism(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,
            IApertureMechanism iomApertureMechanism)
            : base(disposeStack, platformAccess, instrument, iomApertureMechanism)
        {
            SubscribeToEvents(iomApertureMechanism);
        }

        protected override void Disable()
        {
            IOMApertureMechanism.Disable();
        }

        protected override void Enable()
        {
            IOMApertureMechanism.Enable();
        }

        protected override bool IsBlocked => IOMApertureMechanism.IsBlocked;

        protected override void Insert()
        {
            // Insert returns only after the mechanism reports Inserted, because it waits for
            // permission first, then issues the command, then waits for the state.
            WaitForIsAllowed();
            IOMApertureMechanism.Insert();
            WaitForState(ApertureMechanismState.Inserted);
        }

        protected override void Retract()
        {
            // Unlike the other commands, Retract does not wait for IsAllowed before calling the
            // hardware; it still blocks until Retracted is reported.
            IOMApertureMechanism.Retract();
            WaitForState(ApertureMechanismState.Retracted);
        }

        protected override void SelectAperture(IAperture aperture)
        {
            WaitForIsAllowed();
            // IOMSource must hold the underlying aperture object; any other type makes this cast
            // throw InvalidCastException.
            IOMApertureMechanism.SelectAperture((IomAperture)aperture.IOMSource);
        }

        protected override void SelectNextPhasePlatePresetPosition()
        {
            WaitForIsAllowed();
            IOMApertureMechanism.SelectNextPhasePlatePresetPosition();
        }

        private void SubscribeToEvents(IApertureMechanism iomApertureMechanism)
        {
            // Here the events interface is passed through ThrowWhenNull, whereas the AFIS wrapper
            // handles a missing interface with a warning and an early return.
            var iomIApertureMechanismEvents =
                iomApertureMechanism.As<IApertureMechanismEvents_Event>()
                    .ThrowWhenNull("IOMIApertureMechanismEvents");
            // Both handlers are attached and detached together, and the resulting association is
            // owned by DisposeStack.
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
            // The raised event carries this mechanism's Id together with the new state converted
            // to the OMP enum.
            RaiseApertureMechanismStateChanged(Id, state.ToOmpApertureMechanismState());
        }
    }
}
