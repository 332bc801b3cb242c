/*
 * Wraps an IOM sample that may be absent, in which case IOMSample is null. SetIOMSample swaps the
 * wrapped sample, moving the DescriptionChanged subscription from the old sample to the new one,
 * and then announces the current description. Id and Description read as empty strings while no
 * sample is held, and setting Description then throws. The constructor registers a dispose action
 * that unsubscribes from whichever sample is held at disposal time.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;
using IomSampleLoaderRCW;
using TemApp.OneOmp.Base;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Logging;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    public sealed partial class Sample : SampleBase<IomSampleLoaderRCW.ISample>
    {
        /// <inheritdoc/>
        protected override string Id => IsInCassetteOrOnStage ? IOMSample.SampleID : string.Empty;

        /// <inheritdoc/>
        protected override string Description
        {
            // An empty result can mean either an empty description or no sample; check
            // IsInCassetteOrOnStage to tell them apart.
            get =>  IsInCassetteOrOnStage ? IOMSample.Description : string.Empty;

            set
            {
                if(!IsInCassetteOrOnStage)
                {
                    throw new InvalidOperationException("This sample is not in a Cassette or on the Stage");
                }

                IOMSample.Description = value;
            }
        }

        /// <summary>
        /// Being in a cassette or on the stage is defined entirely by whether an IOM sample is
        /// currently held.
        /// </summary>
        protected override bool IsInCassetteOrOnStage => IOMSample != null;

        public Sample(IDisposeStack disposeStack, IPlatformAccess platformAccess, string slotId)
            : base(disposeStack, platformAccess, slotId)
        {
            // The action reads IOMSample when it runs, not when it is created, so it detaches from
            // the sample held at disposal.
            DisposeStack.Push(new DisposableAction(() =>
            {
                UnSubscribeFromEvents(IOMSample.As<ISampleEvents_Event>());
            }));
        }

        public override void SetIOMSample(IomSampleLoaderRCW.ISample iomSample)
        {
            // The old sample is unsubscribed before it is replaced; otherwise its description
            // events would still reach this wrapper after the swap.
            UnSubscribeFromEvents(IOMSample.As<ISampleEvents_Event>());

            IOMSample = iomSample;

            if (IOMSample != null)
            {
                SubscribeToEvents(IOMSample.As<ISampleEvents_Event>());
            }

            // This is raised even when the new sample is null. Description is then an empty
            // string, so listeners receive "" when a sample is removed.
            OnDescriptionChanged(Description);
        }

        /// <summary>
        /// A sample without the event interface (null) is left alone.
        /// </summary>
        private void SubscribeToEvents(ISampleEvents_Event events)
        {
            if (events != null) events.DescriptionChanged += OnDescriptionChanged;
        }

        private void UnSubscribeFromEvents(ISampleEvents_Event events)
        {
            if (events != null) events.DescriptionChanged -= OnDescriptionChanged;
        }

        private void OnDescriptionChanged(string description)
        {
            // Id is read at log time, so it reflects the sample currently held.
            Log.Developer2.Information($"OnDescriptionChanged: Id({Id}), SlotId({SlotId}), Description({description}).");

            RaiseDescriptionChanged(description);
        }
    }
}
