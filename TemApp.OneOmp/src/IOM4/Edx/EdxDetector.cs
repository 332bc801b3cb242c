/*
 * Adapts an IOM EDX detector to the platform detector interface. The non-generic class fixes the
 * IOM type to IEdxDetector2, and the generic class holds the forwarding so that IOM types derived
 * from IEdxDetector2 can reuse it. Name, commercial name, retractability and the dispersion,
 * shaping time and bin count lists are read through CacheProperty. Insertion state, availability
 * and enabled state are queried from the device on each access. Commands and task creation go
 * straight to the IOM detector.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using IomAcquisitionCoreRCW;
using IomAcquisitionEdxRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using DetectorInsertionState = Rendario.Applications.Common.Omp.Interface.DetectorInsertionState;
#endregion

namespace TemApp.OneOmp.IOM4.Edx
{
    public class EdxDetector : EdxDetector<IEdxDetector2>
    {
        public EdxDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IEdxDetector2 iomEdxDetector) 
            : base(disposeStack, platformAccess, instrument, iomEdxDetector)
        {
        }
    }

    public class EdxDetector<TIOMIEdxDetector> : EdxDetectorBase<TIOMIEdxDetector> where TIOMIEdxDetector : class, IEdxDetector2
    {
        #region IDetector
        protected override Detector Id => Detector.EDS;

        protected override DetectorType Type => DetectorType.EDS;

        protected override string Name => CacheProperty(() => IOMEdxDetector.Name);

        /// <summary>
        /// Falls back to Name when As yields no IDetectorIdentification or when that object reports
        /// a null commercial name.
        /// </summary>
        protected override string CommercialName => CacheProperty(() => (IOMEdxDetector.As<IDetectorIdentification>()?.CommercialName) ?? Name);

        /// <summary>
        /// Converted to the platform enum on each access rather than going through CacheProperty
        /// like Name and IsRetractable.
        /// </summary>
        protected override DetectorInsertionState InsertionState => IOMEdxDetector.GetInsertionState().ToOmpDetectorInsertionState();

        protected override bool IsAvailable => IOMEdxDetector.IsAvailable();

        protected override bool IsEnabled => IOMEdxDetector.IsEnabled();

        protected override bool IsRetractable => CacheProperty(() => IOMEdxDetector.IsRetractable());
        #endregion

        #region IEdxDetector
        protected override System.Collections.Generic.IEnumerable<double> Dispersions => CacheProperty(() => IOMEdxDetector.Dispersions);

        protected override System.Collections.Generic.IEnumerable<double> ShapingTimes => CacheProperty(() => IOMEdxDetector.ShapingTimes);

        protected override System.Collections.Generic.IEnumerable<int> BinCounts => CacheProperty(() => IOMEdxDetector.BinCounts);
        #endregion

        public EdxDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIEdxDetector iomEdxDetector) 
            : base(disposeStack, platformAccess, instrument, iomEdxDetector)
        {
        }

        #region IDetector
        protected override Rendario.Applications.Common.Omp.Interface.IEdxTask CreateTask()
        {
            // A new IOM task is created on each call and wrapped with releaseTask set to true.
            return new EdxTask(PlatformAccess, IOMEdxDetector.CreateTask(), true);
        }

        protected override void Disable()
        {
            IOMEdxDetector.Disable();
        }

        protected override void Enable()
        {
            IOMEdxDetector.Enable();
        }

        protected override void Insert()
        {
            IOMEdxDetector.Insert();
        }

        protected override void Retract()
        {
            IOMEdxDetector.Retract();
        }
        #endregion
    }
}
