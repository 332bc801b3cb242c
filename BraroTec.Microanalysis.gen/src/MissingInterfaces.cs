// Interop declarations of the EDS engine type library that the first commit lacks: the coclass
// interfaces (one per XClass, the default interface plus its event interface, as the type library
// importer writes them) and the interfaces the coclasses and callers name.
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Coclass interface: it shares ICancellationToken's IID, and its CoClass attribute decides
    /// what new creates. new CancellationToken() creates a CancellationTokenClass.
    /// </summary>
    [ComImport, Guid("1436B5E6-3C71-47BB-B412-FA4CC5073295"), CoClass(typeof(CancellationTokenClass))]
    public interface CancellationToken : ICancellationToken
    {
    }

    /// <summary>
    /// Same IID as CancellationToken, so casting a COM object to either one succeeds or fails for
    /// both together. Only new differs: it creates a CancellationTokenDummyClass.
    /// </summary>
    [ComImport, Guid("1436B5E6-3C71-47BB-B412-FA4CC5073295"), CoClass(typeof(CancellationTokenDummyClass))]
    public interface CancellationTokenDummy : ICancellationToken
    {
    }

    /// <summary>
    /// Coclass interface for the EDS descriptor builder. new EdsDescriptorBuilder() creates an
    /// EdsDescriptorBuilderClass.
    /// </summary>
    [ComImport, Guid("C63A98CC-A5C6-458F-8190-8864FE41EE66"), CoClass(typeof(EdsDescriptorBuilderClass))]
    public interface EdsDescriptorBuilder : IEdsDescriptorBuilder
    {
    }

    /// <summary>
    /// The type ILoaderFactory.CreateEdsExdirLoader returns. Through inheritance, its members are
    /// those of IEdsExdirLoader.
    /// </summary>
    [ComImport, Guid("23AEC5CF-C7BB-495E-ABFE-65B6D2DBE238"), CoClass(typeof(EdsExdirLoaderClass))]
    public interface EdsExdirLoader : IEdsExdirLoader
    {
    }

    /// <summary>
    /// Its coclass, EdsSpectrumReaderClass, carries the Info getter that leads to IEdsSpectrumInfo.
    /// </summary>
    [ComImport, Guid("AA11A336-2544-438F-AB82-5D7E1962919B"), CoClass(typeof(EdsSpectrumReaderClass))]
    public interface EdsSpectrumReader : IEdsSpectrumReader
    {
    }

    /// <summary>
    /// Coclass interface for the spectrum reader factory. new EdsSpectrumReaderFactory() creates an
    /// EdsSpectrumReaderFactoryClass.
    /// </summary>
    [ComImport, Guid("768EF496-AAB3-4297-E88E-3009BC6FE88C"), CoClass(typeof(EdsSpectrumReaderFactoryClass))]
    public interface EdsSpectrumReaderFactory : IEdsSpectrumReaderFactory
    {
    }

    /// <summary>
    /// Extends IEdsStreamWriter, the type that IEdsStreamWriterFactory.CreateStreamWriter returns.
    /// </summary>
    [ComImport, Guid("C565C782-255C-434F-BB82-5D7E196291A1"), CoClass(typeof(EdsStreamWriterClass))]
    public interface EdsStreamWriter : IEdsStreamWriter
    {
    }

    /// <summary>
    /// Shares its IID with EdsStreamWriter, so the two accept the same objects in casts. new
    /// creates the dummy coclass instead.
    /// </summary>
    [ComImport, Guid("C565C782-255C-434F-BB82-5D7E196291A1"), CoClass(typeof(EdsStreamWriterDummyClass))]
    public interface EdsStreamWriterDummy : IEdsStreamWriter
    {
    }

    /// <summary>
    /// Shares its IID with IEdsStreamWriterFactory, so new EdsStreamWriterFactory() yields an
    /// object on which CreateStreamWriter can be called directly.
    /// </summary>
    [ComImport, Guid("B2309DC2-5E91-50E5-86C4-7F9C0672E518"), CoClass(typeof(EdsStreamWriterFactoryClass))]
    public interface EdsStreamWriterFactory : IEdsStreamWriterFactory
    {
    }

    /// <summary>
    /// Dummy twin with the same IID. new creates an EdsStreamWriterFactoryDummyClass.
    /// </summary>
    [ComImport, Guid("B2309DC2-5E91-50E5-86C4-7F9C0672E518"), CoClass(typeof(EdsStreamWriterFactoryDummyClass))]
    public interface EdsStreamWriterFactoryDummy : IEdsStreamWriterFactory
    {
    }

    /// <summary>
    /// Coclass interface for the EMSA file factory. new EmsaFileFactory() creates an
    /// EmsaFileFactoryClass.
    /// </summary>
    [ComImport, Guid("061F5FC2-9467-43B8-AF09-E41A8E08D8D8"), CoClass(typeof(EmsaFileFactoryClass))]
    public interface EmsaFileFactory : IEmsaFileFactory
    {
    }

    /// <summary>
    /// Dummy twin of EmsaFileFactory with the same IID.
    /// </summary>
    [ComImport, Guid("061F5FC2-9467-43B8-AF09-E41A8E08D8D8"), CoClass(typeof(EmsaFileFactoryDummyClass))]
    public interface EmsaFileFactoryDummy : IEmsaFileFactory
    {
    }

    /// <summary>
    /// Extends IGrossCountEngine, the type that IGrossCountEngineFactory.CreateFromDataFile
    /// returns. A returned engine can be cast to GrossCountEngine because the two share an IID.
    /// </summary>
    [ComImport, Guid("514613EA-C85D-47EF-BB11-943F0B94A988"), CoClass(typeof(GrossCountEngineClass))]
    public interface GrossCountEngine : IGrossCountEngine
    {
    }

    /// <summary>
    /// Coclass interface for the gross-count descriptor builder.
    /// </summary>
    [ComImport, Guid("3D57C2B6-8CBF-4EFB-9241-63EF01C0894D"), CoClass(typeof(GrossCountEngineDescriptorBuilderClass))]
    public interface GrossCountEngineDescriptorBuilder : IGrossCountEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Dummy twin of GrossCountEngineDescriptorBuilder with the same IID.
    /// </summary>
    [ComImport, Guid("3D57C2B6-8CBF-4EFB-9241-63EF01C0894D"), CoClass(typeof(GrossCountEngineDescriptorBuilderDummyClass))]
    public interface GrossCountEngineDescriptorBuilderDummy : IGrossCountEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Dummy twin of GrossCountEngine. A cast to it succeeds exactly when a cast to
    /// GrossCountEngine does.
    /// </summary>
    [ComImport, Guid("514613EA-C85D-47EF-BB11-943F0B94A988"), CoClass(typeof(GrossCountEngineDummyClass))]
    public interface GrossCountEngineDummy : IGrossCountEngine
    {
    }

    /// <summary>
    /// Extends IGrossCountEngineLoader, not IEdsExdirLoader, so it cannot stand in where
    /// EdsExdirLoader is expected.
    /// </summary>
    [ComImport, Guid("F86BD0D4-1511-4E0C-A5E6-EC1C50E2D6BF"), CoClass(typeof(GrossCountEngineExdirLoaderClass))]
    public interface GrossCountEngineExdirLoader : IGrossCountEngineLoader
    {
    }

    /// <summary>
    /// Extends IGrossCountEngineSaver. new GrossCountEngineExdirSaver() creates a
    /// GrossCountEngineExdirSaverClass.
    /// </summary>
    [ComImport, Guid("17A9B2C4-0BA8-45B0-94C0-F55F6A054817"), CoClass(typeof(GrossCountEngineExdirSaverClass))]
    public interface GrossCountEngineExdirSaver : IGrossCountEngineSaver
    {
    }

    /// <summary>
    /// Its coclass carries the read-only ColoringConfig that returns IGrossCountColoringConfig.
    /// </summary>
    [ComImport, Guid("E5675622-E29A-11ED-B5EA-0242AC120002"), CoClass(typeof(GrossCountEngineImagesClass))]
    public interface GrossCountEngineImages : IGrossCountEngineImages
    {
    }

    /// <summary>
    /// Dummy twin of GrossCountEngineImages. Its coclass also declares ColoringConfig.
    /// </summary>
    [ComImport, Guid("E5675622-E29A-11ED-B5EA-0242AC120002"), CoClass(typeof(GrossCountEngineImagesDummyClass))]
    public interface GrossCountEngineImagesDummy : IGrossCountEngineImages
    {
    }

    /// <summary>
    /// Coclass interface for the gross-count parameters factory.
    /// </summary>
    [ComImport, Guid("ECA7FD78-6B45-4F0F-B495-934FCA4A41F7"), CoClass(typeof(GrossCountEngineParametersFactoryClass))]
    public interface GrossCountEngineParametersFactory : IGrossCountEngineParametersFactory
    {
    }

    /// <summary>
    /// Dummy twin of GrossCountEngineParametersFactory with the same IID.
    /// </summary>
    [ComImport, Guid("ECA7FD78-6B45-4F0F-B495-934FCA4A41F7"), CoClass(typeof(GrossCountEngineParametersFactoryDummyClass))]
    public interface GrossCountEngineParametersFactoryDummy : IGrossCountEngineParametersFactory
    {
    }

    /// <summary>
    /// Coclass interface for the image blender factory.
    /// </summary>
    [ComImport, Guid("0684B56C-C437-46E6-B9AF-CDE52A9DCC65"), CoClass(typeof(ImageBlenderFactoryClass))]
    public interface ImageBlenderFactory : IImageBlenderFactory
    {
    }

    /// <summary>
    /// Dummy twin of ImageBlenderFactory with the same IID.
    /// </summary>
    [ComImport, Guid("0684B56C-C437-46E6-B9AF-CDE52A9DCC65"), CoClass(typeof(ImageBlenderFactoryDummyClass))]
    public interface ImageBlenderFactoryDummy : IImageBlenderFactory
    {
    }

    /// <summary>
    /// Coclass interface for a layer. new Layer() creates a LayerClass.
    /// </summary>
    [ComImport, Guid("DE138740-BFDE-407F-93C3-4D976C37029E"), CoClass(typeof(LayerClass))]
    public interface Layer : ILayer
    {
    }

    /// <summary>
    /// Dummy twin of Layer with the same IID.
    /// </summary>
    [ComImport, Guid("DE138740-BFDE-407F-93C3-4D976C37029E"), CoClass(typeof(LayerDummyClass))]
    public interface LayerDummy : ILayer
    {
    }

    /// <summary>
    /// Coclass interface for the licensing service. It has no dummy twin.
    /// </summary>
    [ComImport, Guid("7D8DD0C2-4473-4B83-9279-B3F71843585B"), CoClass(typeof(LicensingServiceClass))]
    public interface LicensingService : ILicensingService
    {
    }

    /// <summary>
    /// Coclass interface for the logger service. new LoggerService() creates a LoggerServiceClass.
    /// </summary>
    [ComImport, Guid("3890009F-0DF1-45C1-990C-758B7D547F3F"), CoClass(typeof(LoggerServiceClass))]
    public interface LoggerService : ILoggerService
    {
    }

    /// <summary>
    /// Coclass interface for an angle value.
    /// </summary>
    [ComImport, Guid("B888E40E-9832-4F4C-A377-50015665E43A"), CoClass(typeof(MaAngleClass))]
    public interface MaAngle : IMaAngle
    {
    }

    /// <summary>
    /// Dummy twin of MaAngle with the same IID.
    /// </summary>
    [ComImport, Guid("B888E40E-9832-4F4C-A377-50015665E43A"), CoClass(typeof(MaAngleDummyClass))]
    public interface MaAngleDummy : IMaAngle
    {
    }

    /// <summary>
    /// Like MaPromise, it also extends its event interface, so MaFutureStateChanged can be
    /// subscribed on any MaFuture reference, including IMaPromise.Future.
    /// </summary>
    [ComImport, Guid("DB7976F1-1338-4258-BD7E-59E5FAB02216"), CoClass(typeof(MaFutureClass))]
    public interface MaFuture : IMaFuture, IMaFutureEvents_Event
    {
    }

    /// <summary>
    /// Extends the callback interface IMaFutureEvents rather than IMaFutureEvents_Event, so an
    /// object of this kind receives future events instead of offering subscription.
    /// </summary>
    [ComImport, Guid("A9343546-E312-4547-BB30-695B9FCB3CAC"), CoClass(typeof(MaFutureSinkClass))]
    public interface MaFutureSink : IMaFutureEvents
    {
    }

    /// <summary>
    /// Its coclass, MaImageClass, carries the PixelFormat and Resolution getters.
    /// </summary>
    [ComImport, Guid("82A4EBDA-9E74-41B6-9DAA-76DD19571BA7"), CoClass(typeof(MaImageClass))]
    public interface MaImage : IMaImage
    {
    }

    /// <summary>
    /// Dummy twin of MaImage. Its coclass carries the same two getters.
    /// </summary>
    [ComImport, Guid("82A4EBDA-9E74-41B6-9DAA-76DD19571BA7"), CoClass(typeof(MaImageDummyClass))]
    public interface MaImageDummy : IMaImage
    {
    }

    /// <summary>
    /// Coclass interface for the image factory.
    /// </summary>
    [ComImport, Guid("EC573651-F743-48C1-9924-699173DFEDB8"), CoClass(typeof(MaImageFactoryClass))]
    public interface MaImageFactory : IMaImageFactory
    {
    }

    /// <summary>
    /// Extends IMaPromiseEvents, the receiving side of promise events, in the same way MaFutureSink
    /// does for futures.
    /// </summary>
    [ComImport, Guid("4FDEDCD6-97B7-4B31-9254-F8C93A3E1BE9"), CoClass(typeof(MaPromiseSinkClass))]
    public interface MaPromiseSink : IMaPromiseEvents
    {
    }

    /// <summary>
    /// Coclass interface for a value paired with a unit prefix.
    /// </summary>
    [ComImport, Guid("ECE8D447-59BB-468D-9A40-3B13BFD20CCF"), CoClass(typeof(MaValueAndUnitPrefixClass))]
    public interface MaValueAndUnitPrefix : IMaValueAndUnitPrefix
    {
    }

    /// <summary>
    /// Dummy twin of MaValueAndUnitPrefix with the same IID.
    /// </summary>
    [ComImport, Guid("ECE8D447-59BB-468D-9A40-3B13BFD20CCF"), CoClass(typeof(MaValueAndUnitPrefixDummyClass))]
    public interface MaValueAndUnitPrefixDummy : IMaValueAndUnitPrefix
    {
    }

    /// <summary>
    /// Coclass interface for custom image metadata.
    /// </summary>
    [ComImport, Guid("B9BD622C-9868-4A83-91E5-88223003FC98"), CoClass(typeof(PadCustomImageMetadataClass))]
    public interface PadCustomImageMetadata : IPadCustomImageMetadata
    {
    }

    /// <summary>
    /// Dummy twin of PadCustomImageMetadata.
    /// </summary>
    [ComImport, Guid("B9BD622C-9868-4A83-91E5-88223003FC98"), CoClass(typeof(PadCustomImageMetadataDummyClass))]
    public interface PadCustomImageMetadataDummy : IPadCustomImageMetadata
    {
    }

    /// <summary>
    /// Coclass interface for the exporter.
    /// </summary>
    [ComImport, Guid("2A30475B-7452-4ACF-8C79-035D4DB70D61"), CoClass(typeof(PadExporterClass))]
    public interface PadExporter : IPadExporter
    {
    }

    /// <summary>
    /// Dummy twin of PadExporter.
    /// </summary>
    [ComImport, Guid("2A30475B-7452-4ACF-8C79-035D4DB70D61"), CoClass(typeof(PadExporterDummyClass))]
    public interface PadExporterDummy : IPadExporter
    {
    }

    /// <summary>
    /// Shares its IID with IPadImporter. new PadImporter() yields an object whose Import can be
    /// called without a cast.
    /// </summary>
    [ComImport, Guid("EAEA3873-D7E8-5665-BB61-27B35B5AF1D9"), CoClass(typeof(PadImporterClass))]
    public interface PadImporter : IPadImporter
    {
    }

    /// <summary>
    /// Dummy twin of PadImporter. It exposes the same Import call through IPadImporter.
    /// </summary>
    [ComImport, Guid("EAEA3873-D7E8-5665-BB61-27B35B5AF1D9"), CoClass(typeof(PadImporterDummyClass))]
    public interface PadImporterDummy : IPadImporter
    {
    }

    /// <summary>
    /// Shares its IID with IPadLoader, so Load is callable on a new PadLoader().
    /// </summary>
    [ComImport, Guid("17E02192-FAB9-549A-904C-4A36B0D63A6D"), CoClass(typeof(PadLoaderClass))]
    public interface PadLoader : IPadLoader
    {
    }

    /// <summary>
    /// Dummy twin of PadLoader.
    /// </summary>
    [ComImport, Guid("17E02192-FAB9-549A-904C-4A36B0D63A6D"), CoClass(typeof(PadLoaderDummyClass))]
    public interface PadLoaderDummy : IPadLoader
    {
    }

    /// <summary>
    /// Coclass interface for the object factory.
    /// </summary>
    [ComImport, Guid("53C2016B-B77D-445B-9794-F519BE1CF1EA"), CoClass(typeof(PadObjectFactoryClass))]
    public interface PadObjectFactory : IPadObjectFactory
    {
    }

    /// <summary>
    /// Dummy twin of PadObjectFactory.
    /// </summary>
    [ComImport, Guid("53C2016B-B77D-445B-9794-F519BE1CF1EA"), CoClass(typeof(PadObjectFactoryDummyClass))]
    public interface PadObjectFactoryDummy : IPadObjectFactory
    {
    }

    /// <summary>
    /// Shares its IID with IPadSaver, so Save is callable on a new PadSaver().
    /// </summary>
    [ComImport, Guid("F55C28FB-1722-5A75-A2BC-C003962982D9"), CoClass(typeof(PadSaverClass))]
    public interface PadSaver : IPadSaver
    {
    }

    /// <summary>
    /// Dummy twin of PadSaver.
    /// </summary>
    [ComImport, Guid("F55C28FB-1722-5A75-A2BC-C003962982D9"), CoClass(typeof(PadSaverDummyClass))]
    public interface PadSaverDummy : IPadSaver
    {
    }

    /// <summary>
    /// Coclass interface for the periodic table.
    /// </summary>
    [ComImport, Guid("9ACC8CC2-F858-4BA3-A956-B7A937811323"), CoClass(typeof(PeriodicTableClass))]
    public interface PeriodicTable : IPeriodicTable
    {
    }

    /// <summary>
    /// Dummy twin of PeriodicTable.
    /// </summary>
    [ComImport, Guid("9ACC8CC2-F858-4BA3-A956-B7A937811323"), CoClass(typeof(PeriodicTableDummyClass))]
    public interface PeriodicTableDummy : IPeriodicTable
    {
    }

    /// <summary>
    /// Coclass interface for the periodic table factory.
    /// </summary>
    [ComImport, Guid("12E562DC-F023-4508-988D-C5F9B366991E"), CoClass(typeof(PeriodicTableFactoryClass))]
    public interface PeriodicTableFactory : IPeriodicTableFactory
    {
    }

    /// <summary>
    /// Dummy twin of PeriodicTableFactory.
    /// </summary>
    [ComImport, Guid("12E562DC-F023-4508-988D-C5F9B366991E"), CoClass(typeof(PeriodicTableFactoryDummyClass))]
    public interface PeriodicTableFactoryDummy : IPeriodicTableFactory
    {
    }

    /// <summary>
    /// Also extends IPhaseEngineEvents_Event, so PhaseEngineAnalysisDone can be subscribed on a
    /// PhaseEngine reference.
    /// </summary>
    [ComImport, Guid("45579D5B-F0A9-4E28-9AEB-EF251D57DFA9"), CoClass(typeof(PhaseEngineClass))]
    public interface PhaseEngine : IPhaseEngine, IPhaseEngineEvents_Event
    {
    }

    /// <summary>
    /// Coclass interface for the phase engine descriptor builder.
    /// </summary>
    [ComImport, Guid("78C36D79-EF1B-4A35-87A8-6BA96DFDE206"), CoClass(typeof(PhaseEngineDescriptorBuilderClass))]
    public interface PhaseEngineDescriptorBuilder : IPhaseEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Dummy twin of PhaseEngineDescriptorBuilder.
    /// </summary>
    [ComImport, Guid("78C36D79-EF1B-4A35-87A8-6BA96DFDE206"), CoClass(typeof(PhaseEngineDescriptorBuilderDummyClass))]
    public interface PhaseEngineDescriptorBuilderDummy : IPhaseEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Shares PhaseEngine's IID but does not extend IPhaseEngineEvents_Event, so a PhaseEngineDummy
    /// reference exposes no events even for the same object.
    /// </summary>
    [ComImport, Guid("45579D5B-F0A9-4E28-9AEB-EF251D57DFA9"), CoClass(typeof(PhaseEngineDummyClass))]
    public interface PhaseEngineDummy : IPhaseEngine
    {
    }

    /// <summary>
    /// Coclass interface for phase engine images.
    /// </summary>
    [ComImport, Guid("9BD21392-E274-11ED-B5EA-0242AC120002"), CoClass(typeof(PhaseEngineImagesClass))]
    public interface PhaseEngineImages : IPhaseEngineImages
    {
    }

    /// <summary>
    /// Dummy twin of PhaseEngineImages.
    /// </summary>
    [ComImport, Guid("9BD21392-E274-11ED-B5EA-0242AC120002"), CoClass(typeof(PhaseEngineImagesDummyClass))]
    public interface PhaseEngineImagesDummy : IPhaseEngineImages
    {
    }

    /// <summary>
    /// Coclass interface for the phase parameters factory.
    /// </summary>
    [ComImport, Guid("3AD2552F-31ED-4CCA-BC92-0B25A340FBF0"), CoClass(typeof(PhaseEngineParametersFactoryClass))]
    public interface PhaseEngineParametersFactory : IPhaseEngineParametersFactory
    {
    }

    /// <summary>
    /// Dummy twin of PhaseEngineParametersFactory.
    /// </summary>
    [ComImport, Guid("3AD2552F-31ED-4CCA-BC92-0B25A340FBF0"), CoClass(typeof(PhaseEngineParametersFactoryDummyClass))]
    public interface PhaseEngineParametersFactoryDummy : IPhaseEngineParametersFactory
    {
    }

    /// <summary>
    /// Coclass interface for asynchronous quantification.
    /// </summary>
    [ComImport, Guid("BC0515F9-A83B-446C-97F9-4A01D2A552A2"), CoClass(typeof(QuantAsyncClass))]
    public interface QuantAsync : IQuantAsync
    {
    }

    /// <summary>
    /// Dummy twin of QuantAsync.
    /// </summary>
    [ComImport, Guid("BC0515F9-A83B-446C-97F9-4A01D2A552A2"), CoClass(typeof(QuantAsyncDummyClass))]
    public interface QuantAsyncDummy : IQuantAsync
    {
    }

    /// <summary>
    /// Coclass interface for the factory of QuantAsync objects.
    /// </summary>
    [ComImport, Guid("0F6FC0BD-1D2E-4A5B-A6B2-A32A0A5E9C8D"), CoClass(typeof(QuantAsyncFactoryClass))]
    public interface QuantAsyncFactory : IQuantAsyncFactory
    {
    }

    /// <summary>
    /// Dummy twin of QuantAsyncFactory.
    /// </summary>
    [ComImport, Guid("0F6FC0BD-1D2E-4A5B-A6B2-A32A0A5E9C8D"), CoClass(typeof(QuantAsyncFactoryDummyClass))]
    public interface QuantAsyncFactoryDummy : IQuantAsyncFactory
    {
    }

    /// <summary>
    /// Extends IQuantEngine, the type both quant engine factory methods return. Its coclass carries
    /// the SegmentationConfig getter.
    /// </summary>
    [ComImport, Guid("D2F9CB75-95AD-401F-90B7-66CE0D06ABB1"), CoClass(typeof(QuantEngineClass))]
    public interface QuantEngine : IQuantEngine
    {
    }

    /// <summary>
    /// Coclass interface for a data cube snapshot.
    /// </summary>
    [ComImport, Guid("D4E8405D-9703-47B2-91FC-3B52F918D48E"), CoClass(typeof(QuantEngineDataCubeSnapshotClass))]
    public interface QuantEngineDataCubeSnapshot : IQuantEngineDataCubeSnapshot
    {
    }

    /// <summary>
    /// Dummy twin of QuantEngineDataCubeSnapshot.
    /// </summary>
    [ComImport, Guid("D4E8405D-9703-47B2-91FC-3B52F918D48E"), CoClass(typeof(QuantEngineDataCubeSnapshotDummyClass))]
    public interface QuantEngineDataCubeSnapshotDummy : IQuantEngineDataCubeSnapshot
    {
    }

    /// <summary>
    /// Coclass interface for the quant descriptor builder.
    /// </summary>
    [ComImport, Guid("9B660C98-6E57-4AC1-B8A9-7B67EE9D7555"), CoClass(typeof(QuantEngineDescriptorBuilderClass))]
    public interface QuantEngineDescriptorBuilder : IQuantEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Dummy twin of QuantEngineDescriptorBuilder.
    /// </summary>
    [ComImport, Guid("9B660C98-6E57-4AC1-B8A9-7B67EE9D7555"), CoClass(typeof(QuantEngineDescriptorBuilderDummyClass))]
    public interface QuantEngineDescriptorBuilderDummy : IQuantEngineDescriptorBuilder
    {
    }

    /// <summary>
    /// Dummy twin of QuantEngine. A cast to it succeeds exactly when a cast to QuantEngine does.
    /// </summary>
    [ComImport, Guid("D2F9CB75-95AD-401F-90B7-66CE0D06ABB1"), CoClass(typeof(QuantEngineDummyClass))]
    public interface QuantEngineDummy : IQuantEngine
    {
    }

    /// <summary>
    /// Extends IQuantEngineLoader rather than any EDS loader interface.
    /// </summary>
    [ComImport, Guid("2E4BE377-027C-4967-A70A-57623DB4937C"), CoClass(typeof(QuantEngineExdirLoaderClass))]
    public interface QuantEngineExdirLoader : IQuantEngineLoader
    {
    }

    /// <summary>
    /// Extends IQuantEngineSaver. new QuantEngineExdirSaver() creates a QuantEngineExdirSaverClass.
    /// </summary>
    [ComImport, Guid("F2BA942A-50BA-4B40-9CDC-2F65D0D8C651"), CoClass(typeof(QuantEngineExdirSaverClass))]
    public interface QuantEngineExdirSaver : IQuantEngineSaver
    {
    }

    /// <summary>
    /// Coclass interface for the sum-peaks parameters factory.
    /// </summary>
    [ComImport, Guid("D828C473-ED04-48A1-887B-9C3232F17653"), CoClass(typeof(QuantSumPeaksParametersFactoryClass))]
    public interface QuantSumPeaksParametersFactory : IQuantSumPeaksParametersFactory
    {
    }

    /// <summary>
    /// Dummy twin of QuantSumPeaksParametersFactory.
    /// </summary>
    [ComImport, Guid("D828C473-ED04-48A1-887B-9C3232F17653"), CoClass(typeof(QuantSumPeaksParametersFactoryDummyClass))]
    public interface QuantSumPeaksParametersFactoryDummy : IQuantSumPeaksParametersFactory
    {
    }

    /// <summary>
    /// Extends IQuantSumPeaksRemoval, the type IQuantSumPeaksRemovalFactory.Create returns.
    /// </summary>
    [ComImport, Guid("F46F3656-A6DD-406D-922B-FCA4A5627C12"), CoClass(typeof(QuantSumPeaksRemovalClass))]
    public interface QuantSumPeaksRemoval : IQuantSumPeaksRemoval
    {
    }

    /// <summary>
    /// Dummy twin of QuantSumPeaksRemoval.
    /// </summary>
    [ComImport, Guid("F46F3656-A6DD-406D-922B-FCA4A5627C12"), CoClass(typeof(QuantSumPeaksRemovalDummyClass))]
    public interface QuantSumPeaksRemovalDummy : IQuantSumPeaksRemoval
    {
    }

    /// <summary>
    /// Shares its IID with IQuantSumPeaksRemovalFactory, so Create is callable on a new
    /// QuantSumPeaksRemovalFactory().
    /// </summary>
    [ComImport, Guid("36163553-7F0C-5FB6-BDB1-10841365E7FB"), CoClass(typeof(QuantSumPeaksRemovalFactoryClass))]
    public interface QuantSumPeaksRemovalFactory : IQuantSumPeaksRemovalFactory
    {
    }

    /// <summary>
    /// Dummy twin of QuantSumPeaksRemovalFactory.
    /// </summary>
    [ComImport, Guid("36163553-7F0C-5FB6-BDB1-10841365E7FB"), CoClass(typeof(QuantSumPeaksRemovalFactoryDummyClass))]
    public interface QuantSumPeaksRemovalFactoryDummy : IQuantSumPeaksRemovalFactory
    {
    }

    /// <summary>
    /// Coclass interface for synchronous quantification.
    /// </summary>
    [ComImport, Guid("F9A02E94-D58D-485D-BFA6-E69A171A71B4"), CoClass(typeof(QuantSyncClass))]
    public interface QuantSync : IQuantSync
    {
    }

    /// <summary>
    /// Dummy twin of QuantSync.
    /// </summary>
    [ComImport, Guid("F9A02E94-D58D-485D-BFA6-E69A171A71B4"), CoClass(typeof(QuantSyncDummyClass))]
    public interface QuantSyncDummy : IQuantSync
    {
    }

    /// <summary>
    /// Coclass interface for the factory of QuantSync objects.
    /// </summary>
    [ComImport, Guid("5723F0CE-54B3-4E71-A099-D1E543A43AA0"), CoClass(typeof(QuantSyncFactoryClass))]
    public interface QuantSyncFactory : IQuantSyncFactory
    {
    }

    /// <summary>
    /// Dummy twin of QuantSyncFactory.
    /// </summary>
    [ComImport, Guid("5723F0CE-54B3-4E71-A099-D1E543A43AA0"), CoClass(typeof(QuantSyncFactoryDummyClass))]
    public interface QuantSyncFactoryDummy : IQuantSyncFactory
    {
    }

    /// <summary>
    /// Coclass interface for the rendering service. It has no dummy twin.
    /// </summary>
    [ComImport, Guid("7E256D41-F1E2-4FDF-9A06-02AFDC130BEA"), CoClass(typeof(RenderingServiceClass))]
    public interface RenderingService : IRenderingService
    {
    }

    /// <summary>
    /// Coclass interface for the saver factory.
    /// </summary>
    [ComImport, Guid("CE5F2DDB-F23F-4D59-BB23-E971FD6A2887"), CoClass(typeof(SaverFactoryClass))]
    public interface SaverFactory : ISaverFactory
    {
    }

    /// <summary>
    /// Extends ISegmentation, which CreateRendererConfig and CreateEngineConfig take as their
    /// input.
    /// </summary>
    [ComImport, Guid("30F96FC1-6E72-4650-8586-6D5405801C95"), CoClass(typeof(SegmentationClass))]
    public interface Segmentation : ISegmentation
    {
    }

    /// <summary>
    /// Dummy twin of Segmentation.
    /// </summary>
    [ComImport, Guid("30F96FC1-6E72-4650-8586-6D5405801C95"), CoClass(typeof(SegmentationDummyClass))]
    public interface SegmentationDummy : ISegmentation
    {
    }

    /// <summary>
    /// Coclass interface for the segmentation factory.
    /// </summary>
    [ComImport, Guid("CCD4E835-C4AB-4CE0-B553-C1D1851D38A8"), CoClass(typeof(SegmentationFactoryClass))]
    public interface SegmentationFactory : ISegmentationFactory
    {
    }

    /// <summary>
    /// Dummy twin of SegmentationFactory.
    /// </summary>
    [ComImport, Guid("CCD4E835-C4AB-4CE0-B553-C1D1851D38A8"), CoClass(typeof(SegmentationFactoryDummyClass))]
    public interface SegmentationFactoryDummy : ISegmentationFactory
    {
    }

    /// <summary>
    /// Coclass interface for the segmentation parameters factory.
    /// </summary>
    [ComImport, Guid("CB1327F8-593F-4C71-A722-7864D6692386"), CoClass(typeof(SegmentationParametersFactoryClass))]
    public interface SegmentationParametersFactory : ISegmentationParametersFactory
    {
    }

    /// <summary>
    /// Dummy twin of SegmentationParametersFactory.
    /// </summary>
    [ComImport, Guid("CB1327F8-593F-4C71-A722-7864D6692386"), CoClass(typeof(SegmentationParametersFactoryDummyClass))]
    public interface SegmentationParametersFactoryDummy : ISegmentationParametersFactory
    {
    }

    /// <summary>
    /// Coclass interface for the take-off angle calculator.
    /// </summary>
    [ComImport, Guid("05CB2F5D-16E2-4115-9954-FDAC6B046823"), CoClass(typeof(TakeOffAngleCalculatorClass))]
    public interface TakeOffAngleCalculator : ITakeOffAngleCalculator
    {
    }

    /// <summary>
    /// Dummy twin of TakeOffAngleCalculator.
    /// </summary>
    [ComImport, Guid("05CB2F5D-16E2-4115-9954-FDAC6B046823"), CoClass(typeof(TakeOffAngleCalculatorDummyClass))]
    public interface TakeOffAngleCalculatorDummy : ITakeOffAngleCalculator
    {
    }

    /// <summary>
    /// Declares only its IID. A reference can be stored, passed and cast, and any member added must
    /// sit in the native slot order.
    /// </summary>
    [ComImport, Guid("DA3873A5-5DA0-5807-909F-254800D73321"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IComponentImageMetadata
    {
    }

    [ComImport, Guid("B3166ECA-60D4-5F4A-A916-E8995019FBBB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IComponentsAnalysisConfig
    {
    }

    [ComImport, Guid("AA062524-69BD-536E-AAD3-FAF875949418"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IComponentsColoringConfig
    {
    }

    [ComImport, Guid("57C3E2D8-B2E7-582E-A454-7388CB68999A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdsColoringEngineImages
    {
    }

    /// <summary>
    /// Start of a metadata chain: Metadata.Scene.BeamEnergy and Metadata.Analysis.OverVoltage.
    /// </summary>
    [ComImport, Guid("5A9B51B9-CC52-5850-A11C-60D09C717235"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdsDescriptor
    {
        /// <summary>
        /// Getter only: the descriptor's metadata cannot be replaced through this interface.
        /// </summary>
        IQuantMetadata Metadata { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Shares its IID with the EdsStreamWriterFactory pair, so objects created through those
    /// coclass interfaces answer to it.
    /// </summary>
    [ComImport, Guid("B2309DC2-5E91-50E5-86C4-7F9C0672E518"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEdsStreamWriterFactory
    {
        /// <summary>
        /// bufferSize is a 64-bit unsigned value. A negative long cast to it wraps, so -1 becomes
        /// 18446744073709551615.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
    IEdsStreamWriter CreateStreamWriter([InAttribute()] [MarshalAsAttribute(UnmanagedType.BStr)] string filePath, [InAttribute()] MaResolution resolutionOfData, [InAttribute()] ulong bufferSize);
    }

    [ComImport, Guid("C1992EEE-0771-5C74-A3B8-4B27749D2B72"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEmsaFile
    {
    }

    /// <summary>
    /// Elements has a getter and a setter, in that slot order. A null and an empty array reach the
    /// engine as different SAFEARRAY arguments.
    /// </summary>
    [ComImport, Guid("B45D2EBA-A74A-5732-87E8-A5E331DE45DD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountColoringConfig
    {
        IElementColoringConfig[] Elements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, Guid("FB6DD2A0-C663-5AE0-94F4-B3BFDFE8E267"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountElementImageMetadata
    {
        /// <summary>
        /// An unsigned 32-bit value: anything above 2147483647 overflows an int cast.
        /// </summary>
        uint MaxValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Taken as Parameters by IGrossCountEngineFactory.CreateFromDataFile. It carries no callable
    /// members.
    /// </summary>
    [ComImport, Guid("4767AFBB-F439-5C8E-8D79-3A809441ACC6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountEngineBoundParameters
    {
    }

    [ComImport, Guid("6AD17B39-B2C4-5084-A2B4-2AC4EC96974A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountEngineConfig
    {
        /// <summary>
        /// The setter takes any object that answers IGrossCountColoringConfig, such as new
        /// GrossCountColoringConfig().
        /// </summary>
        IGrossCountColoringConfig ColoringConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, Guid("95924AE1-AEBC-59E8-970E-F813AA24FD6C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountEngineDescriptor
    {
    }

    [ComImport, Guid("633F3B7F-F3D5-55C9-97E0-3C3450DB94DA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGrossCountRendererConfig
    {
    }

    /// <summary>
    /// Taken by CreateHfsFromDataFile together with the segmentation image bytes.
    /// </summary>
    [ComImport, Guid("5C5F20F7-E888-5801-8578-40AC9AB02204"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IHfsSegmentationConfig
    {
    }

    [ComImport, Guid("4385C8ED-42C1-5C4C-BB21-571A0E583B2D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IHistogramMetadata
    {
    }

    [ComImport, Guid("352A339E-571F-5785-A129-5074020A84FC"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IImageBlender
    {
    }

    /// <summary>
    /// Returned by IPadImporter.Import and IPadLoader.Load, and taken by IPadSaver.Save.
    /// </summary>
    [ComImport, Guid("AAC07784-9F22-5C46-A25D-827F84084BE5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadFile
    {
    }

    [ComImport, Guid("282E5F83-650C-5B5B-910D-275144D3CE78"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadImagePreview
    {
    }

    [ComImport, Guid("66AD2910-1EDB-5B60-9221-8AC36000E8DB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadImagesPreview
    {
    }

    [ComImport, Guid("EAEA3873-D7E8-5665-BB61-27B35B5AF1D9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadImporter
    {
        /// <summary>
        /// Both paths are [In] BSTRs, and the IPadFile result can be handed to IPadSaver.Save. A
        /// failing HRESULT is raised as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IPadFile Import([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inCacheDir);
    }

    [ComImport, Guid("17E02192-FAB9-549A-904C-4A36B0D63A6D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadLoader
    {
        /// <summary>
        /// Opens a file from inPath in a single call and returns it as an IPadFile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IPadFile Load([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
    }

    [ComImport, Guid("FF237AC4-4A13-5F09-9096-8206C33F08B1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadRichImage
    {
    }

    [ComImport, Guid("F55C28FB-1722-5A75-A2BC-C003962982D9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPadSaver
    {
        /// <summary>
        /// Returns void. With no PreserveSig, a failed save surfaces as an exception rather than as
        /// a return code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void Save([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPadFile inFile, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inPath);
    }

    [ComImport, Guid("367C4D67-11ED-5E15-A5EA-7214E45B86FE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPeriodicTableElement
    {
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        string Symbol { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The element's lines as an array of IPeriodicTableLine, each with Name, IsDefault,
        /// IsBasic and Energy.
        /// </summary>
        IPeriodicTableLine[] Lines { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("B4C1C212-2106-5BF4-9275-D82C5C16B3A2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhaseEngineAnalysisConfig
    {
    }

    [ComImport, Guid("7411DCFA-8810-5CB5-9731-985738365FEA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhaseEngineBoundParameters
    {
    }

    [ComImport, Guid("1FB93533-FCA5-591E-9B45-6001D4DBCBB9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhaseEngineConfig
    {
    }

    [ComImport, Guid("516BD11B-B368-5E39-B4BC-B949B9540561"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhaseEngineDescriptor
    {
    }

    [ComImport, Guid("60CAD370-A878-5FC1-B1B2-FBB2A03AF489"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhaseImageMetadata
    {
    }

    [ComImport, Guid("2A905283-B5A0-587B-B147-CB241CAB3D5A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhasesAnalysisConfig
    {
    }

    [ComImport, Guid("3E6722BC-95B5-5173-81DE-A107F586EA24"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhasesColoringConfig
    {
    }

    [ComImport, Guid("6655B381-CE31-5CB8-9CA3-EEB59A82A27E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IPhasesCompositionConfig
    {
    }

    [ComImport, Guid("B344E4E7-FC14-599C-BA0E-60CBD699A863"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantAnalysisResult
    {
    }

    /// <summary>
    /// Returned by QuantEngineParametersFactoryClass.CreateColoringAnalysisConfig.
    /// </summary>
    [ComImport, Guid("42E0C749-29DE-5336-A396-AEF318830779"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantColoringAnalysisConfig
    {
    }

    [ComImport, Guid("54463245-AD07-59FF-A535-25457B7BD4D5"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantColoringConfig
    {
        /// <summary>
        /// Same accessor pair as IGrossCountColoringConfig.Elements, but under a different IID.
        /// </summary>
        IElementColoringConfig[] Elements { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, Guid("D7E81843-CEC4-59F3-B59F-42ADF5C771F9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantElementImageMetadata
    {
        /// <summary>
        /// Both values are doubles read by value. No relation between them is enforced on this
        /// side.
        /// </summary>
        double Intensity { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        double NormalizationFactor { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// Returned by CreateEngineParameters and taken as Parameters by both quant engine factory
    /// methods.
    /// </summary>
    [ComImport, Guid("D56BA3AD-5C47-5ABE-A055-AE4CF4BA2B13"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineBoundParameters
    {
    }

    [ComImport, Guid("F5EE6A30-ABFC-5257-8AFF-F53AB0DE4A8C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineConfig
    {
        /// <summary>
        /// ColoringConfig's getter and setter occupy the slots before ElementShareType's, and that
        /// order has to stay.
        /// </summary>
        IQuantColoringConfig ColoringConfig { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The property is named like its enum type. C# resolves which one is meant from context.
        /// </summary>
        ElementShareType ElementShareType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    [ComImport, Guid("17DFBE5E-E5DC-5962-9190-09DC67E3B765"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineDescriptor
    {
    }

    [ComImport, Guid("78E2BAFD-8C1E-5CDC-A509-76BA0E4B2B6C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantGenerateSpectrumResult
    {
    }

    [ComImport, Guid("ACE0EB4C-9E74-5962-BDE8-AD149D922DC7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantGenerateSpectrumSettings
    {
    }

    [ComImport, Guid("EBD692C0-FE6D-591E-BA0F-D8ABC9529CA6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantMetadata
    {
        /// <summary>
        /// Both getters return further metadata objects, which carry BeamEnergy and OverVoltage
        /// respectively.
        /// </summary>
        ISceneMetadata Scene { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        IAnalysisMetadata Analysis { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, Guid("E3E6FB0C-68AF-56FC-A827-510BB3D4D88F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantPeak
    {
    }

    [ComImport, Guid("B915370C-A3CD-5135-9CAB-BB701FBABF9F"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantProcessSpectrumSettings
    {
    }

    [ComImport, Guid("289D5CF9-A218-59F6-9DF9-E05421DD62D0"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantRegionOfInterest
    {
    }

    /// <summary>
    /// Returned by CreateRendererConfig.
    /// </summary>
    [ComImport, Guid("0AF76A14-949A-5652-B58E-D1ECCB5FC873"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantRendererConfig
    {
    }

    /// <summary>
    /// Returned by CreateRendererParameters.
    /// </summary>
    [ComImport, Guid("11E4BF9D-90AB-5DA8-85A7-138C962FFE57"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantRendererParameters
    {
    }

    [ComImport, Guid("32C22ECF-9277-5CA2-A5EC-237F251D363B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksCoverUpLimits
    {
    }

    [ComImport, Guid("C2372084-8D77-5B10-923E-CAE7F576F949"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksCoverUpTolerances
    {
    }

    [ComImport, Guid("DDC4FB53-C8CB-59FE-A006-B459B98A7BD1"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksEquationsLimits
    {
    }

    [ComImport, Guid("A802C09E-5909-5402-836F-5A4C25ECFC92"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksFilterCoefs
    {
    }

    /// <summary>
    /// Taken as the second argument of IQuantSumPeaksRemovalFactory.Create.
    /// </summary>
    [ComImport, Guid("5DA08D75-993F-5C1A-9D99-A550A63A33ED"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksParameters
    {
    }

    [ComImport, Guid("36163553-7F0C-5FB6-BDB1-10841365E7FB"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksRemovalFactory
    {
        /// <summary>
        /// Both inputs are [In] interface pointers, histogram metadata first. Swapping their order
        /// in this declaration would swap what the engine receives.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    IQuantSumPeaksRemoval Create([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IHistogramMetadata HistogramMetadata, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IQuantSumPeaksParameters SumPeaksParameters);
    }

    [ComImport, Guid("716040AC-2BDE-5BE2-AEBF-890B86258F28"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksTauMetadata
    {
    }

    [ComImport, Guid("84F55BE5-CEA7-5136-89FD-5ADD84C0A083"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantSumPeaksTauTable
    {
    }

    /// <summary>
    /// Taken by CreateRegularFromDataFile as its segmentation configuration.
    /// </summary>
    [ComImport, Guid("846896A7-02EA-5BA5-967E-BB1DA3B7641E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IRegularSegmentationConfig
    {
    }

    /// <summary>
    /// Returned by the SegmentationConfig getters of QuantEngineClass and QuantEngineDummyClass.
    /// </summary>
    [ComImport, Guid("A04B82A6-863A-514B-BD1A-CED7E4E643CD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISegmentationConfig
    {
    }

    /// <summary>
    /// Declares only its IID and carries no callable members.
    /// </summary>
    [ComImport, Guid("A32CCC15-803B-5ACA-8AD9-022A36C92D47"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISlicoSegmentationConfig
    {
    }

}
