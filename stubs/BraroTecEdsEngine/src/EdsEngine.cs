// Stand-in for the native BraroTec EDS analysis engine behind 017's COM classes. Create(type) answers a
// coclass type with an in-process object; hand it to ChemiSemSal.ComAdapters.ComClasses.Creator.
// Data it reads from a tile's EDS folder (its own plain format):
//   stream.ced    - X-ray counts, 5 bytes each: x (ushort), y (ushort) in the engine's base map
//                   resolution, atomic number (byte) of the element the count belongs to;
//   metadata.txt  - "BeamEnergy=<keV>" and "OverVoltage=<factor>" lines.
// Gross-count maps are count sums per binned pixel; quant maps the element's share of the counts per
// pixel (atomic: by counts, weight: counts weighted by atomic number). Images are 24-bit RGB (B, G, R bytes) in the
// element's colour from the colouring configuration, scaled to the map's maximum.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraroTec.Microanalysis.gen;

namespace BraroTecEdsEngine
{
    public static class EdsEngine
    {
        private static readonly Dictionary<Type, Func<object>> classes = new Dictionary<Type, Func<object>>
        {
            { typeof(LoggerServiceClass), () => new Logging() },
            { typeof(LicensingServiceClass), () => new LicensingService() },
            { typeof(RuntimeClass), () => new Runtime() },
            { typeof(MaPromiseClass), () => new Promise() },
            { typeof(LoaderFactoryClass), () => new LoaderFactory() },
            { typeof(PeriodicTableFactoryClass), () => new PeriodicTableFactory() },
            { typeof(EdsSpectrumReaderFactoryClass), () => new SpectrumReaderFactory() },
            { typeof(ElementColoringConfigClass), () => new ElementColoringConfig() },
            { typeof(GrossCountColoringConfigClass), () => new ColoringConfig() },
            { typeof(QuantColoringConfigClass), () => new ColoringConfig() },
            { typeof(GrossCountEngineParametersFactoryClass), () => new GrossCountParametersFactory() },
            { typeof(GrossCountEngineFactoryClass), () => new GrossCountEngineFactory() },
            { typeof(QuantEngineParametersFactoryClass), () => new QuantParametersFactory() },
            { typeof(SegmentationParametersFactoryClass), () => new SegmentationParametersFactory() },
            { typeof(QuantEngineFactoryClass), () => new QuantEngineFactory() },
        };

        public static object Create(Type comClass)
        {
            if (!classes.TryGetValue(comClass, out var create))
            {
                throw new NotSupportedException($"The EDS engine stand-in has no {comClass.Name}.");
            }
            return create();
        }

        internal static NotSupportedException NotUsed() => new NotSupportedException("Not used by ChemiSem; the stand-in does not do it.");
    }

    internal class Logging : LoggerService
    {
        public void RegisterLogger(ILogger logger) => Loggers.Add(logger);

        public void UnregisterLogger(ILogger logger) => Loggers.Remove(logger);

        public List<ILogger> Loggers { get; } = new List<ILogger>();
    }

    /// <summary>Refuses every feature key: no licensed feature is enabled by the stand-in.</summary>
    internal class LicensingService : ILicensingService
    {
        public void EnableFeature(string feature_code) => throw new UnauthorizedAccessException("The feature key is not valid.");

        public void DisableFeature(LicensedFeature feature)
        {
        }

        public bool IsFeatureEnabled(LicensedFeature feature) => false;
    }

    internal class Runtime : IRuntime
    {
    }

    /// <summary>
    /// A promise the engine fulfils at once; its future reports the state. Like a COM object it is reached by
    /// reference from another AppDomain (the microscope's EDS plug-in fulfils the promise of a save).
    /// </summary>
    internal class Promise : MarshalByRefObject, MaPromise, MaFuture
    {
        public MaFuture Future => this;

        public MaPromiseState State { get; private set; } = MaPromiseState.MaPromiseCreated;

        public object ResultValue { get; private set; }

        public double Progress => State == MaPromiseState.MaPromiseDone ? 1 : 0;

        public void Fulfil(object result = null)
        {
            ResultValue = result;
            State = MaPromiseState.MaPromiseDone;
            MaFutureStateChanged?.Invoke();
        }

        public void Cancel()
        {
            if (State != MaPromiseState.MaPromiseDone)
            {
                State = MaPromiseState.MaPromiseCancelled;
                MaPromiseCancelRequested?.Invoke();
            }
        }

        public void Wait()
        {
        }

        public event IMaPromiseEvents_MaPromiseCancelRequestedEventHandler MaPromiseCancelRequested;

        public event IMaFutureEvents_MaFutureStateChangedEventHandler MaFutureStateChanged;
    }

    public static class PromiseExtensions
    {
        public static void Fulfil(this MaPromise promise) => ((Promise)promise).Fulfil();
    }
}
