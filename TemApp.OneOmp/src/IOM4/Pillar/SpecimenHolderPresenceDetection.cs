/*
 * Bridges IOM specimen holder presence detection. StartDetection triggers a run and
 * WaitForDetectionResult returns its status and code. Results pushed through the detectionResult
 * event are converted the same way and raised. Both paths build a SpecimenHolderDetectionResult
 * from the converted status and the unchanged code string.
 */
using Rendario.Applications.Common.Omp.Interface;
using IomStageRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class SpecimenHolderPresenceDetection : SpecimenHolderPresenceDetectionBase<IomStageRCW.ISpecimenHolderPresenceDetection>
    {
        private IomStageRCW.ISpecimenHolderPresenceDetectionEvents_Event IOMSpecimenHolderPresenceDetectionEvents { get; }

        public SpecimenHolderPresenceDetection(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomStageRCW.ISpecimenHolderPresenceDetection iomSpecimenHolderPresenceDetection)
			: base(disposeStack, platformAccess, iomSpecimenHolderPresenceDetection)
        {
            // The events view is needed before SubscribeToEvents, which reads it.
            IOMSpecimenHolderPresenceDetectionEvents = iomSpecimenHolderPresenceDetection.As<IomStageRCW.ISpecimenHolderPresenceDetectionEvents_Event>().ThrowWhenNull("IOMISpecimenHolderPresenceDetectionEvents");

            SubscribeToEvents();
        }

        private void SubscribeToEvents()
        {
            DisposeStack.Push(IOMSpecimenHolderPresenceDetectionEvents.Associate(i => i.detectionResult += OnDetectionResult,
                                                                                 i => i.detectionResult -= OnDetectionResult));
        }

        private void OnDetectionResult(enDetectionResult status, string code)
        {
            RaiseDetectionResult(new SpecimenHolderDetectionResult { Status = status.ToOmpSpecimenHolderDetectionStatus(), Code = code });
        }

        protected override void StartDetection()
        {
            IOMISpecimenHolderPresenceDetection.StartDetection();
        }

        protected override SpecimenHolderDetectionResult WaitForDetectionResult()
        {
            // The code comes back through an out parameter alongside the returned status.
            enDetectionResult status = IOMISpecimenHolderPresenceDetection.WaitForDetectionResult(out var code);

            return new SpecimenHolderDetectionResult { Status = status.ToOmpSpecimenHolderDetectionStatus(), Code = code };
        }
    }
}
