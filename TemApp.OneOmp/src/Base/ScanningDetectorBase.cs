/*
 * Adapts a detector object of the type parameter to the IScanningDetector and IDetector interfaces
 * through an abstract base class. A subclass supplies the detector behaviour by implementing the
 * protected abstract members, and each explicit interface member here forwards to one of them.
 * Every forward goes through COMUtils.Try, which is given ScanningDetectorException as the
 * exception type and a function that passes its argument, with the member's name, to
 * ErrorCodes.OverrideCOMMessage. The arguments checked in the constructor are kept in protected
 * read-only properties for the subclass overrides to use.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base {
    /// <summary>
    /// Base class featuring core ScanningDetector behaviours shared by OneOmp adaptors
    /// </summary>
    public abstract class ScanningDetectorBase<TIOMIStemDetector> : CacheableModel, IScanningDetector where TIOMIStemDetector : class {

        /// <summary>
        /// Each dependency is passed through ThrowWhenNull and the value it returns is stored, so
        /// the three properties are set before any subclass constructor body runs. The dispose
        /// stack goes only to the CacheableModel base.
        /// </summary>
        protected ScanningDetectorBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
                                       TIOMIStemDetector iomStemDetector) : base(disposeStack) {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMStemDetector = iomStemDetector.ThrowWhenNull(nameof(iomStemDetector));
        }

        /// <summary>
        /// These are the members a subclass must implement. Each explicit interface member below
        /// reads, writes or calls exactly one of them, and Gain and Offset are the only ones with
        /// setters.
        /// </summary>
        protected abstract Detector Id { get; }
        protected abstract DetectorType Type { get; }
        protected abstract String Name { get; }
        protected abstract String CommercialName { get; }
        protected abstract Double Gain { get; set; }
        protected abstract Double Offset { get; set; }
        protected abstract Boolean IsRetractable { get; }
        protected abstract DetectorInsertionState InsertionState { get; }
        protected abstract OffsetMode OffsetMode { get; }
        protected abstract RangeData<Double> CollectionAngleRange { get; }
        protected abstract RangeData<Double> GetGainRange();
        protected abstract RangeData<Double> GetOffsetRange();
        protected abstract void Enable();
        protected abstract void Disable();
        protected abstract void Insert();
        protected abstract void BeginInsert();
        protected abstract void WaitInsert();
        protected abstract void WaitForSettling();
        protected abstract void Retract();
        protected abstract IScanningDetectorContext CreateContext();

        /// <summary>
        /// These are assigned once in the constructor and are read-only afterwards. Nothing in this
        /// class reads them, so they are there for the subclass overrides.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }
        protected IInstrument Instrument { get; }
        protected TIOMIStemDetector IOMStemDetector { get; }


        /// <summary>
        /// Id, Type, Name and CommercialName implement IDetector explicitly, so callers reach them
        /// only through an interface reference. The protected abstract members with the same names
        /// stay hidden from code outside the class hierarchy.
        /// </summary>
        Detector IDetector.Id { get { return COMUtils.Try<Detector>(() => { return Id; },
                                                                    typeof(ScanningDetectorException),
                                                                    x => ErrorCodes.OverrideCOMMessage(x, nameof(Id))); }}

        DetectorType IDetector.Type { get { return COMUtils.Try<DetectorType>(() => { return Type; },
                                                                              typeof(ScanningDetectorException),
                                                                              x => ErrorCodes.OverrideCOMMessage(x, nameof(Type))); }}

        String IDetector.Name { get { return COMUtils.Try<String>(() => { return Name; },
                                                                  typeof(ScanningDetectorException),
                                                                  x => ErrorCodes.OverrideCOMMessage(x, nameof(Name))); }}

        String IDetector.CommercialName { get { return COMUtils.Try<String>(() => { return CommercialName; },
                                                                            typeof(ScanningDetectorException),
                                                                            x => ErrorCodes.OverrideCOMMessage(x, nameof(CommercialName))); }}

        Double IScanningDetector.Gain {
            get { return COMUtils.Try<Double>(() => { return Gain; },
                                              typeof(ScanningDetectorException),
                                              x => ErrorCodes.OverrideCOMMessage(x, nameof(Gain))); }
            // The lambda returns the assignment expression, whose value is the assigned value, so
            // the result-returning generic form of Try can be used. That result is discarded, and
            // the actual write happens in the subclass's Gain setter.
            set { COMUtils.Try<Double>(() => { return Gain = value; },
                                       typeof(ScanningDetectorException),
                                       x => ErrorCodes.OverrideCOMMessage(x, nameof(Gain))); }}
        
        /// <summary>
        /// This is the out-parameter form of the gain range. It fetches the range once, through the
        /// same wrapped call as the overload below, and splits it; for example, a range with
        /// Minimum 0.2 and Maximum 0.9 yields min 0.2 and max 0.9. If Try throws, neither out value
        /// is assigned and the exception reaches the caller.
        /// </summary>
        void IScanningDetector.GetGainRange(out Double min, out Double max) {
            var range = COMUtils.Try<RangeData<double>>(GetGainRange,
                                                        typeof(ScanningDetectorException),
                                                        x => ErrorCodes.OverrideCOMMessage(x, nameof(GetGainRange)));
            min = range.Minimum;
            max = range.Maximum;
        }
        RangeData<Double> IScanningDetector.GetGainRange() {
            return COMUtils.Try<RangeData<double>>(GetGainRange,
                                                   typeof(ScanningDetectorException),
                                                   x => ErrorCodes.OverrideCOMMessage(x, nameof(GetGainRange)));
        }

        Double IScanningDetector.Offset {
            get { return COMUtils.Try<Double>(() => { return Offset; },
                                              typeof(ScanningDetectorException),
                                              x => ErrorCodes.OverrideCOMMessage(x, nameof(Offset))); }
            // This uses the same assignment-in-lambda form as the Gain setter, so the Try result
            // is discarded and the subclass's Offset setter does the write.
            set { COMUtils.Try<Double>(() => { return Offset = value; },
                                       typeof(ScanningDetectorException),
                                       x => ErrorCodes.OverrideCOMMessage(x, nameof(Offset))); }}

        OffsetMode IScanningDetector.OffsetMode { get { return COMUtils.Try<OffsetMode>(() => { return OffsetMode; },
                                                                                        typeof(ScanningDetectorException),
                                                                                        x => ErrorCodes.OverrideCOMMessage(x, nameof(OffsetMode))); }}
        /// <summary>
        /// The collection angle range is exposed as a property, while the gain and offset ranges
        /// are methods. All three go through the same wrapping.
        /// </summary>
        RangeData<Double> IScanningDetector.CollectionAngleRange {
            get { return COMUtils.Try<RangeData<Double>>(() => { return CollectionAngleRange; },
                                                         typeof(ScanningDetectorException),
                                                         x => ErrorCodes.OverrideCOMMessage(x, nameof(CollectionAngleRange))); }}

        /// <summary>
        /// This splits the range the same way as the gain form. Each call asks the subclass again,
        /// because nothing in this class stores a range, so two calls return whatever
        /// GetOffsetRange reports at the time of each call.
        /// </summary>
        void IScanningDetector.GetOffsetRange(out Double min, out Double max) {
            var range = COMUtils.Try<RangeData<Double>>(GetOffsetRange,
                                                        typeof(ScanningDetectorException),
                                                        x => ErrorCodes.OverrideCOMMessage(x, nameof(GetOffsetRange)));
            min = range.Minimum;
            max = range.Maximum;
        }
        RangeData<Double> IScanningDetector.GetOffsetRange() {
            return COMUtils.Try<RangeData<Double>>(GetOffsetRange,
                                                   typeof(ScanningDetectorException),
                                                   x => ErrorCodes.OverrideCOMMessage(x, nameof(GetOffsetRange)));
        }

        /// <summary>
        /// The method group is wrapped in an explicit Action so that Try receives a delegate with
        /// no result. The same pattern is used for Disable, Insert, BeginInsert, WaitInsert,
        /// WaitForSettling and Retract.
        /// </summary>
        void IScanningDetector.Enable() {
            COMUtils.Try(new Action(Enable),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(Enable)));
        }

        void IScanningDetector.Disable() {
            COMUtils.Try(new Action(Disable),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(Disable)));
        }

        void IScanningDetector.Insert() {
            COMUtils.Try(new Action(Insert),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(Insert)));
        }

        /// <summary>
        /// BeginInsert and WaitInsert are forwarded independently, and this class keeps no state
        /// between the two calls. Any order they require is therefore up to the caller and the
        /// subclass.
        /// </summary>
        void IScanningDetector.BeginInsert() {
            COMUtils.Try(new Action(BeginInsert),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(BeginInsert)));
        }

        void IScanningDetector.WaitInsert() {
            COMUtils.Try(new Action(WaitInsert),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(WaitInsert)));
        }

        void IScanningDetector.WaitForSettling() {
            COMUtils.Try(new Action(WaitForSettling),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(WaitForSettling)));
        }

        /// <summary>
        /// Retract is forwarded without consulting IsRetractable or InsertionState. Any such check
        /// has to be made by the subclass or by the caller.
        /// </summary>
        void IScanningDetector.Retract() {
            COMUtils.Try(new Action(Retract),
                         typeof(ScanningDetectorException),
                         x => ErrorCodes.OverrideCOMMessage(x, nameof(Retract)));
        }
        
        Boolean IScanningDetector.IsRetractable { get { return COMUtils.Try<Boolean>(() => { return IsRetractable; },
                                                                                     typeof(ScanningDetectorException),
                                                                                     x => ErrorCodes.OverrideCOMMessage(x, nameof(IsRetractable))); }}

        DetectorInsertionState IScanningDetector.InsertionState { get { return COMUtils.Try<DetectorInsertionState>(() => { return InsertionState; },
                                                                                                                    typeof(ScanningDetectorException),
                                                                                                                    x => ErrorCodes.OverrideCOMMessage(x, nameof(InsertionState))); }}

        /// <summary>
        /// The context the subclass creates is returned directly to the caller, and this class
        /// keeps no reference to it.
        /// </summary>
        IScanningDetectorContext IScanningDetector.CreateContext() {
            return COMUtils.Try<IScanningDetectorContext>(CreateContext,
                                                          typeof(ScanningDetectorException),
                                                          x => ErrorCodes.OverrideCOMMessage(x, nameof(CreateContext)));
        }
    }
}
