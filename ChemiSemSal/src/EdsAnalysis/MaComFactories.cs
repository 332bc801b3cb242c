/*
 * Supplies the COM factory objects used to build engines, segmentation parameters, periodic
 * tables, loaders and spectrum readers, all from one process-wide instance. The instance and each
 * factory sit in Lazy fields. A factory object is therefore created through ComClasses.Create only
 * when its property is first read, and is then shared by every later caller.
 */
using System;
using BraroTec.Microanalysis.gen;
using ChemiSemSal.ComAdapters;

namespace ChemiSemSal.EdsAnalysis
{
    internal class MaComFactories
    {
        /// <summary>
        /// All engines and tables built through Instance share the factory objects held by this one
        /// instance.
        /// </summary>
        public static MaComFactories Instance => _instance.Value;

        public IGrossCountEngineFactory GrossCountEngineFactory => _grossCountEngineFactory.Value;

        public IGrossCountEngineParametersFactory GrossCountEngineParametersFactory => _grossCountEngineParametersFactory.Value;

        public IQuantEngineFactory QuantEngineFactory => _quantEngineFactory.Value;

        public IQuantEngineParametersFactory QuantEngineParametersFactory => _quantEngineParametersFactory.Value;

        public ILoaderFactory LoaderFactory => _loaderFactory.Value;

        public ISegmentationParametersFactory SegmentationParametersFactory => _segmentationParametersFactory.Value;

        public IPeriodicTableFactory PeriodicTableFactory => _periodicTableFactory.Value;

        public IEdsSpectrumReaderFactory SpectrumReaderFactory => _spectrumReaderFactory.Value;

        /// <summary>
        /// A Lazy built from just a delegate uses ExecutionAndPublication mode, so concurrent first
        /// reads still create only one instance.
        /// </summary>
        private static readonly Lazy<MaComFactories> _instance = new Lazy<MaComFactories>(() => new MaComFactories());

        /// <summary>
        /// Each factory field follows this pattern and is created at most once. In this Lazy mode,
        /// an exception thrown by the COM creation is cached and rethrown on every later read of
        /// the property, with no retry.
        /// </summary>
        private readonly Lazy<IGrossCountEngineFactory> _grossCountEngineFactory = new Lazy<IGrossCountEngineFactory>(() =>
        {
            return ComClasses.Create<IGrossCountEngineFactory>(typeof(GrossCountEngineFactoryClass));
        });

        private readonly Lazy<IGrossCountEngineParametersFactory> _grossCountEngineParametersFactory = new Lazy<IGrossCountEngineParametersFactory>(() =>
        {
            return ComClasses.Create<IGrossCountEngineParametersFactory>(typeof(GrossCountEngineParametersFactoryClass));
        });

        private readonly Lazy<ILoaderFactory> _loaderFactory = new Lazy<ILoaderFactory>(() =>
        {
            return ComClasses.Create<ILoaderFactory>(typeof(LoaderFactoryClass));
        });

        private readonly Lazy<IQuantEngineFactory> _quantEngineFactory = new Lazy<IQuantEngineFactory>(() =>
        {
            return ComClasses.Create<IQuantEngineFactory>(typeof(QuantEngineFactoryClass));
        });

        private readonly Lazy<IQuantEngineParametersFactory> _quantEngineParametersFactory = new Lazy<IQuantEngineParametersFactory>(() =>
        {
            return ComClasses.Create<IQuantEngineParametersFactory>(typeof(QuantEngineParametersFactoryClass));
        });

        private readonly Lazy<ISegmentationParametersFactory> _segmentationParametersFactory = new Lazy<ISegmentationParametersFactory>(() =>
        {
            return ComClasses.Create<ISegmentationParametersFactory>(typeof(SegmentationParametersFactoryClass));
        });

        private readonly Lazy<IPeriodicTableFactory> _periodicTableFactory = new Lazy<IPeriodicTableFactory>(() =>
        {
            return ComClasses.Create<IPeriodicTableFactory>(typeof(PeriodicTableFactoryClass));
        });

        private readonly Lazy<IEdsSpectrumReaderFactory> _spectrumReaderFactory = new Lazy<IEdsSpectrumReaderFactory>(() =>
        {
            return ComClasses.Create<IEdsSpectrumReaderFactory>(typeof(EdsSpectrumReaderFactoryClass));
        });
    }
}
