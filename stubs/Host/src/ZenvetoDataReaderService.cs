// Stand-in for the Maps host application's Zenveto data reader service (not in this tree): reads
// the value of a named child node (a registered value reader first, then Guid, text, numbers,
// enums, and other types through XmlSerializer), and hands each node of an imported file to the
// root readers the plug-ins registered until one takes it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DataImportService;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;

namespace Maps.Host
{
    public class ZenvetoDataReaderService : IZenvetoDataReaderService
    {
        private readonly List<IZenvetoDataReader> rootReaders = new List<IZenvetoDataReader>();
        private readonly Dictionary<Type, IZenvetoDataReader> valueReaders = new Dictionary<Type, IZenvetoDataReader>();

        public IReadOnlyList<IZenvetoDataReader> RootReaders => rootReaders;

        public void RegisterRootReader(IZenvetoDataReader reader)
        {
            rootReaders.Add(reader);
        }

        public void RegisterValueReader<T>(IZenvetoDataValueReader<T> reader)
        {
            valueReaders[typeof(T)] = reader;
        }

        public T Read<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context, T defaultValue)
        {
            T result = defaultValue;
            return TryRead(childNodeName, node, context, ref result) ? result : defaultValue;
        }

        public T Read<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context)
        {
            T result = default(T);
            if (!TryRead(childNodeName, node, context, ref result))
            {
                throw new XmlException("Cannot read " + childNodeName + " of " + node.LocalName + " as " + typeof(T).Name);
            }
            return result;
        }

        public bool TryRead<T>(string childNodeName, XmlNode node, IZenvetoDataReaderContext context, ref T result)
        {
            var child = node.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == childNodeName);
            if (child == null)
            {
                return false;
            }
            try
            {
                if (valueReaders.TryGetValue(typeof(T), out var reader))
                {
                    return reader.TryRead(child, context) && ((IZenvetoDataValueReader<T>)reader).TryGetValue(ref result);
                }
                string text = child.InnerText.Trim();
                if (typeof(T) == typeof(Guid))
                {
                    result = (T)(object)Guid.Parse(text);
                }
                else if (typeof(T) == typeof(string))
                {
                    result = (T)(object)child.InnerText;
                }
                else if (typeof(T).IsEnum)
                {
                    result = (T)Enum.Parse(typeof(T), text);
                }
                else if (typeof(IConvertible).IsAssignableFrom(typeof(T)))
                {
                    result = (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
                }
                else
                {
                    var serializer = new XmlSerializer(typeof(T), new XmlRootAttribute(child.LocalName) { Namespace = child.NamespaceURI });
                    using (var xmlReader = new XmlNodeReader(child))
                    {
                        result = (T)serializer.Deserialize(xmlReader);
                    }
                }
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException || e is InvalidOperationException)
            {
                return false;
            }
        }

        public IList<Guid> Read(Stream stream, ILayerGroup targetGroup, string currentDirectory, IProgressTracker tracker, CancellationToken cancelToken)
        {
            var document = new XmlDocument();
            document.Load(stream);
            var context = new ZenvetoDataReaderContext(targetGroup, currentDirectory, tracker, cancelToken);
            ReadNodes(document.DocumentElement, context);
            return context.CreatedLayersGuids;
        }

        /// <summary>
        /// Offers each child element of the node to the root readers in the order they were
        /// registered; a node no reader takes is read through for its own children.
        /// </summary>
        public void ReadNodes(XmlNode parent, IZenvetoDataReaderContext context)
        {
            foreach (var node in parent.ChildNodes.OfType<XmlElement>())
            {
                context.CancelToken.ThrowIfCancellationRequested();
                if (!rootReaders.Any(reader => reader.TryRead(node, context)))
                {
                    ReadNodes(node, context);
                }
            }
        }
    }

    public class ZenvetoDataReaderContext : IZenvetoDataReaderContext
    {
        public ZenvetoDataReaderContext(ILayerGroup targetGroup, string currentDirectory, IProgressTracker progressTracker = null, CancellationToken cancelToken = default(CancellationToken))
        {
            TargetGroup = targetGroup;
            CurrentDirectory = currentDirectory;
            ProgressTracker = progressTracker;
            CancelToken = cancelToken;
        }

        public ILayerGroup TargetGroup { get; }

        public string CurrentDirectory { get; }

        public IProgressTracker ProgressTracker { get; }

        public CancellationToken CancelToken { get; }

        public Dictionary<Guid, Guid> GuidTranslationTable { get; } = new Dictionary<Guid, Guid>();

        public List<Guid> CreatedLayersGuids { get; } = new List<Guid>();
    }
}
