/*
 * Registry and entry point for reading XML data. Root readers and typed value readers are
 * registered first. Read over a Stream takes the target layer group, directory, progress tracker
 * and cancellation token and returns a list of Guids. The typed Read and TryRead overloads name a
 * child node under a given node and work within a reader context. TryRead returns a bool and
 * passes its result by ref, and one Read overload takes a default value.
 */
namespace Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading;
    using System.Xml;

    using Maps.Plugins.Interfaces.Services.DataImportService;

    public interface IZenvetoDataReaderService
    {
        void RegisterRootReader(IZenvetoDataReader reader);
        void RegisterValueReader<T>(IZenvetoDataValueReader<T> reader);

        T Read<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context, T defaultValue);
        T Read<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context);

        bool TryRead<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context, ref T result);

        IList<Guid> Read(Stream stream, ILayerGroup targetGroup, string currentDirectory, IProgressTracker tracker, CancellationToken cancelToken);
    }
}
