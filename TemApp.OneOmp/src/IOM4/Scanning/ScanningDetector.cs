/*
 * Presents a STEM acquisition detector through ScanningDetectorBase. The non-generic class fixes
 * the type argument to the plain detector interface, while the generic class lets subclasses pass
 * a more specific one. Identity values (id, name, commercial name and retractability) go through
 * CacheProperty. Gain, offset, offset mode, insertion state and collection angle are read from the
 * device on every access. Insertion offers a blocking Insert as well as a BeginInsert and
 * WaitInsert pair. New contexts are created on the COM dispatcher.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using System;

namespace TemApp.OneOmp.IOM4.Scanning
{
    public class ScanningDetector : ScanningDetector<IomAcquisitionStemRCW.IStemDetector>
    {
        public ScanningDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionStemRCW.IStemDetector iomStemDetector)
            : base(disposeStack, platformAccess, instrument, iomStemDetector)
        {
        }
    }

    public class ScanningDetector<TIOMIStemDetector> : ScanningDetectorBase<TIOMIStemDetector>
        where TIOMIStemDetector : class, IomAcquisitionStemRCW.IStemDetector
    {
        protected override Detector Id
            => CacheProperty(() => NameAttribute.ToEnum<Detector>(IOMStemDetector.Name, false));

        protected override DetectorType Type => DetectorType.DETECTOR_TYPE_SCANNING;

        protected override string Name
            => CacheProperty(() => IOMStemDetector.Name);

        /// <summary>
        /// Falls back to Name when the identification view is null or reports no commercial name.
        /// </summary>
        protected override string CommercialName
            => CacheProperty(() => IOMStemDetector.As<IomAcquisitionCoreRCW.IDetectorIdentification>()?.CommercialName ?? Name);

        protected override double Gain
        {
            get => IOMStemDetector.GetGain();
            // The setter calls SetGain on the object returned by EnableWhenNeeded, so the device
            // is enabled before the gain is applied; the getter does not enable it.
            set => IOMStemDetector.EnableWhenNeeded().SetGain(value);
        }

        protected override double Offset
        {
            get => IOMStemDetector.GetOffset();
            // Offset follows the same enable-then-set order as Gain.
            set => IOMStemDetector.EnableWhenNeeded().SetOffset(value);
        }

        /// <summary>
        /// Read live and converted to the OMP enum; there is no setter here.
        /// </summary>
        protected override OffsetMode OffsetMode => IOMStemDetector.OffsetMode.ToOmpOffsetMode();

        protected override bool IsRetractable => CacheProperty(() => IOMStemDetector.IsRetractable());

        protected override DetectorInsertionState InsertionState => IOMStemDetector.GetInsertionState().ToOmpDetectorInsertionState();

        protected override RangeData<double> CollectionAngleRange => IOMStemDetector.GetCollectionAngleRange().ToRangeData();

        public ScanningDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIStemDetector iomStemDetector)
            : base(disposeStack, platformAccess, instrument, iomStemDetector)
        {
        }

        protected override RangeData<double> GetGainRange()
            => IOMStemDetector.GetGainRange().ToRangeData();

        protected override RangeData<double> GetOffsetRange()
            => IOMStemDetector.GetOffsetRange().ToRangeData();

        protected override void Enable()
            => IOMStemDetector.EnableWhenNeeded();

        protected override void Disable()
            => IOMStemDetector.DisableWhenNeeded();

        protected override void Insert()
            => IOMStemDetector.Insert();

        protected override void BeginInsert()
            => IOMStemDetector.BeginInsert();

        protected override void WaitInsert()
            => IOMStemDetector.WaitForInsert();

        protected override void WaitForSettling()
            => IOMStemDetector.WaitForSettling();

        protected override void Retract()
            => IOMStemDetector.Retract();

        protected override IScanningDetectorContext CreateContext()
            => new ScanningDetectorContext(PlatformAccess.COMDispatcher.Invoke(() => IOMStemDetector.CreateContext(), DispatcherPriority.Send));
    }
}
