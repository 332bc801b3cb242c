/*
 * Wraps an IOM cassette for the application's cassette base, exposing its id, name, docking state,
 * inventory support and slots. The docking and inventory interfaces are obtained from the IOM
 * cassette through As. When docking is supported, the constructor subscribes to docking-state
 * events and immediately feeds the current state through the same handler. Each change is logged
 * and forwarded by RaiseDockingStateChanged.
 */
#region

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using IomSampleLoaderRCW;
using Sky.Rpc;
using System;
using System.Collections.Generic;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using ICassette = IomSampleLoaderRCW.ICassette;
using ICassetteSlot = Rendario.Applications.Common.Omp.Interface.SampleLoading.ICassetteSlot;

#endregion

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    public sealed class Cassette : CassetteBase<ICassette>
    {
        private IInventory IOMInventory => IOMCassette.Inventory.As<IInventory>();

        private IDocking IOMDocking => IOMCassette.Docking.As<IDocking>();


        public Cassette(IDisposeStack disposeStack, IPlatformAccess platformAccess, ICassette iomCassette)
            : base(disposeStack, platformAccess, iomCassette)
        {
            // Without docking the constructor returns early, so no event subscription is made and
            // no initial docking state is raised.
            if (!SupportsDocking)
            {
                return;
            }

            var iomDockingEvents = IOMDocking.As<IDockingEvents_Event>()
                .ThrowWhenNull("IOMIDockingEvents");

            SubscribeToEvents(iomDockingEvents);

            // Passing the current state through the handler gives the base class a starting state
            // without waiting for the first change event.
            OnDockedStateChanged(IOMDocking.DockingState);
        }

        protected override string Id =>
            CacheProperty(() =>
            {
                return IOMCassette.CassetteID;
            });

        protected override string Name => IOMCassette.Name;

        protected override bool SupportsDocking =>
            CacheProperty(() => IOMDocking is not null);

        protected override DockingState DockingState => IOMDocking.DockingState.ToOmpDockingState();

        protected override bool SupportsInventory =>
            CacheProperty(() => IOMInventory is not null);

        protected override ICassetteSlot[] Slots => CacheProperty(GetCassetteSlots);


        /// <summary>
        /// Returns an empty array when the IOM slot collection is null or empty; otherwise it wraps
        /// each IOM slot in order, passing this cassette's Id so every slot carries its owner's id.
        /// </summary>
        private ICassetteSlot[] GetCassetteSlots()
        {
            if (IOMCassette.Slots is null || IOMCassette.Slots.Count == 0)
            {
                return Array.Empty<ICassetteSlot>();
            }

            var slots = new List<ICassetteSlot>();
            foreach (IomSampleLoaderRCW.ICassetteSlot iomSlot in IOMCassette.Slots)
            {
                slots.Add(new CassetteSlot(DisposeStack, PlatformAccess, iomSlot, Id));
            }

            return slots.ToArray();
        }

        private void SubscribeToEvents(IDockingEvents_Event iomDockingEvents)
        {
            // The second lambda detaches the handler; handing both lambdas to Associate together
            // with DisposeStack ties the unsubscription to that stack.
            iomDockingEvents.Associate(DisposeStack, x => x.DockingStateChanged += OnDockedStateChanged,
                x => x.DockingStateChanged -= OnDockedStateChanged);
        }

        private void OnDockedStateChanged(enDockingState iomDockingState)
        {
            var ompDockingState = iomDockingState.ToOmpDockingState();
            Log.Developer2.Information($"{nameof(OnDockedStateChanged)}: " +
                                       $"Cassette({Id}), DockingState({ompDockingState}).");
            RaiseDockingStateChanged(ompDockingState);
        }
    }
}
