/*
 * Reads a project description from an XML file with DataContractSerializer and picks out its EDS
 * tile layers. Create turns a folder or file path into the XML file path, deserializes it into
 * MapsProjectInfo, then sets ProjectPath to the file's folder. LayerGroups holds a tree of
 * LayerGroup and TileLayer nodes. GetEdsLayers flattens it depth first and keeps layers whose
 * PluginGuid equals the EDS plugin guid. Only when none match does it fall back to layers with an
 * XrayData.db file under ProjectPath.
 */
using System.Runtime.Serialization;

namespace Rendario.Applications.SelveLix.BasicTypes {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Runtime.Serialization;
    using System.ComponentModel;

    /// <summary>
    /// Name and Namespace must match the XML root element because Create reads with
    /// verifyObjectName true; the same namespace appears on the record and layer contracts so their
    /// elements match as well.
    /// </summary>
    [DataContract(Name = "PerseusProject", Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Project")]
    public class MapsProjectInfo
    {
        /// <summary>
        /// File name that marks a folder as a project; IsMapsProject and Create both look for it.
        /// </summary>
        public static string ProjectDataFileName = "MapsProject.xml";

        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }
        [DataMember(Name = "guid")]
        public Guid Guid { get; set; }
        [DataMember]
        public List<ProjectOpenedRecord> History { get; set; }
        /// <summary>
        /// Root groups of the layer tree walked by GetEdsLayers; nested groups sit inside each
        /// group's Layers list.
        /// </summary>
        [DataMember]
        public List<LayerGroup> LayerGroups { get; set; }
        /// <summary>
        /// Not a data member, so only Create fills it after reading. While it is null or empty, the
        /// file check behind the GetEdsLayers fallback finds nothing.
        /// </summary>
        public string ProjectPath { get; set; }

        public IEnumerable<TileLayer> GetEdsLayers()
        {
            var tileLyers = FindAllTileLayersInProject(LayerGroups);
            // Both filters are lazy iterators: Any() runs the legacy filter once, and the caller's
            // enumeration runs it again. The fallback touches the disk each time the returned
            // sequence is enumerated.
            var layers = LoadLegacyEdsLayers(tileLyers.ToList());
            if (!layers.Any())
            {
                layers = LoadNewEdsLayers(tileLyers.ToList());
            }

            return layers;
        }

        private IEnumerable<TileLayer> FindAllTileLayersInProject(IEnumerable<LayerGroup> layerGroups)
        {
            var layers = new List<TileLayer>();
            foreach (LayerGroup layer in layerGroups)
            {

                RecursivelyFindAllTileLayers(layers, layer);
            }

            return layers;
        }

        private void RecursivelyFindAllTileLayers(List<TileLayer> tileLayers, LayerGroup layerGroup)
        {
            // Depth first in list order, so a nested group's tile layers come before the siblings
            // that follow it; layers of any other type, such as UnknownLayer, are skipped.
            foreach (var layer in layerGroup.Layers)
            {
                if (layer is TileLayer tileLayer)
                {
                    tileLayers.Add(tileLayer);
                }
                if (layer is LayerGroup group)
                {
                    RecursivelyFindAllTileLayers(tileLayers, group);
                }
            }
        }
        private IEnumerable<TileLayer> LoadNewEdsLayers(List<TileLayer> tileLayers)
        {
            foreach (var tileLayer in tileLayers)
            {
                if (XrayDataExistsForNewLayer(tileLayer.Guid, ProjectPath))
                {
                    yield return tileLayer;
                }
            }
        }

        private IEnumerable<TileLayer> LoadLegacyEdsLayers(List<TileLayer> tileLayers)
        {
            foreach (var tileLayer in tileLayers)
            {
                if (tileLayer.PluginGuid == Welteren.Utils.Common.NanominProjectConstants.EdsPluginGuid)
                {
                    yield return tileLayer;
                }
            }
        }

        /// <summary>
        /// A path without an extension is treated as a folder and must contain the project file,
        /// e.g. data/proj needs data/proj/MapsProject.xml. A path with an extension counts when its
        /// file name matches, whether or not the file exists. A folder named with a dot, such as
        /// proj.v2, is taken as a file name and gives false.
        /// </summary>
        public static bool IsMapsProject(string path)
        {
            if (string.IsNullOrEmpty(Path.GetExtension(path)))
            {
                return File.Exists(Path.Combine(path, ProjectDataFileName));
            }

            return Path.GetFileName(path) == ProjectDataFileName;
        }

        public static MapsProjectInfo Create(string xmlPath)
        {
            if (!IsMapsProject(xmlPath))
            {
                return null;
            }

            // Uses the same extension test as IsMapsProject to turn a folder path into the path of
            // its project file.
            var fileName = string.IsNullOrEmpty(Path.GetExtension(xmlPath)) ? Path.Combine(xmlPath, ProjectDataFileName) : xmlPath;
            MapsProjectInfo project = null;
            // Convert xml into Project class
            using (FileStream streamReader = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, 0x1000, FileOptions.SequentialScan))
            using (var reader = XmlDictionaryReader.CreateTextReader(streamReader, new XmlDictionaryReaderQuotas()))
            {
                // No extra known types, no limit on object-graph items, extension data kept, no
                // reference preservation, no surrogate, and the resolver below for type names that
                // can't be matched.
                var serializer = new DataContractSerializer(typeof(MapsProjectInfo), null,
                    int.MaxValue, false, false, null, new MapsDataContractResolver());
                // Parse and contract errors propagate to the caller; the root element name and
                // namespace must match the contract.
                project = (MapsProjectInfo)serializer.ReadObject(reader, verifyObjectName: true);
                project.ProjectPath = Path.GetDirectoryName(fileName);
            }

            return project;
        }

        /// <summary>
        /// Consulted by the serializer for type names: built-in known-type resolution always comes
        /// first, and the dictionary is used only when that fails.
        /// </summary>
        protected class MapsDataContractResolver : DataContractResolver
        {
            /// <summary>
            /// Maps a member's declared type to the type used for an element whose type name can't
            /// be resolved. ILayer becomes UnknownLayer; the other two entries map to themselves,
            /// so an unrecognised name under those members still reads as the declared type.
            /// </summary>
            private readonly Dictionary<Type, Type> _unknownTypes = new Dictionary<Type, Type>()
            {
                {typeof(ILayer), typeof(UnknownLayer)},
                {typeof(LayerGroup), typeof(LayerGroup)},
                {typeof(ProjectOpenedRecord), typeof(ProjectOpenedRecord)}
            };

            public override bool TryResolveType(Type type, Type declaredType, DataContractResolver knownTypeResolver,
                out XmlDictionaryString typeName, out XmlDictionaryString typeNamespace)
            {
                // Writing keeps the built-in behaviour.
                return knownTypeResolver.TryResolveType(type, declaredType, null, out typeName, out typeNamespace);
            }

            public override Type ResolveName(string typeName, string typeNamespace, Type declaredType,
                DataContractResolver knownTypeResolver)
            {
                // Example: a Layers entry with an unmatched type name gives null here with
                // declaredType ILayer, so the lookup returns UnknownLayer; a declared type missing
                // from the dictionary leaves null.
                var result = knownTypeResolver.ResolveName(typeName, typeNamespace, declaredType, null);

                // don't try to resolve for null declaredType (should only (?) be called for RuntimeType which is always the original type)
                if (result != null || declaredType == null)
                {
                    return result;
                }

                _unknownTypes.TryGetValue(declaredType, out result);
                return result;
            }
        }

        public static bool XrayDataExistsForNewLayer(Guid layerGuid, string projectPath)
        {
            if (string.IsNullOrEmpty(projectPath) || projectPath == null)
            {
                return false;
            }

            // First eight characters of the default guid format, i.e. its first hex group:
            // 1a2b3c4d-... gives the folder 1a2b3c4d.
            var subFolderName = layerGuid.ToString().Substring(0, 8);
            var quantizationDataFolder = Path.Combine(projectPath, "PluginData\\Analytics", subFolderName);
            var mineralogyDataFolder = Path.Combine(projectPath, "PluginData\\Mineralogy", subFolderName);

            var quantizationDataFolderExists = Directory.Exists(quantizationDataFolder);
            var mineralogyDataFolderExists = Directory.Exists(mineralogyDataFolder);

            // Analytics is checked before Mineralogy, and a folder counts only when it holds
            // XrayData.db.
            if (quantizationDataFolderExists && File.Exists(Path.Combine(quantizationDataFolder, "XrayData.db")))
            {
                return true;
            }

            if (mineralogyDataFolderExists && File.Exists(Path.Combine(mineralogyDataFolder, "XrayData.db")))
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// ExtensionData keeps elements this contract doesn't declare, so they survive being read and
    /// written again.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Project")]
    public class ProjectOpenedRecord : IExtensibleDataObject
    {
        [DataMember]
        public string ComputerName { get; set; }
        [DataMember]
        public string MicroscopeModel { get; set; }
        [DataMember]
        public Version MicroscopeVersion { get; set; }
        [DataMember]
        public Version ApplicationVersion { get; set; }
        [DataMember]
        public DateTime DateTime { get; set; }
        [DataMember]
        public Guid PluginGuid { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// Type the resolver picks for layer elements with an unmatched type name. Its three ordered
    /// members are read and the rest lands in ExtensionData. With no Namespace set, its contract
    /// namespace comes from the CLR namespace.
    /// </summary>
    [DataContract(IsReference = true)]
    public class UnknownLayer : ILayer, IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public Guid Guid { get; set; }
        [DataMember(Name = "displayName", Order = 2)]
        public string DisplayName { get; set; }
        [DataMember(Name = "visible", Order = 3)]
        public bool Visible { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    /// <summary>
    /// KnownType lets Layers hold TileLayer and nested LayerGroup elements; other type names reach
    /// the resolver and become UnknownLayer.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Project")]
    [KnownType(typeof(TileLayer))]
    [KnownType(typeof(LayerGroup))]
    public class LayerGroup : ILayer, IExtensibleDataObject
    {
        [DataMember]
        public List<ILayer> Layers { get; set; }
        [DataMember]
        public Guid Guid { get; set; }
        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }
        [DataMember(Name = "visible")]
        public bool Visible { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }
    }

    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Project")]
    public class TileLayer : ILayer, IExtensibleDataObject
    {
        [DataMember(Order = 1)]
        public Guid Guid { get; set; }
        [DataMember(Name = "displayName", Order = 2)]
        public string DisplayName { get; set; }
        [DataMember(Name = "visible", Order = 3)]
        public bool Visible { get; set; }
        [DataMember(Name = "pluginGuid", Order = 4)]
        public Guid PluginGuid { get; set; }
        public ExtensionDataObject ExtensionData { get; set; }

        /// <summary>
        /// Returns the text after the last slash or backslash in DisplayName, which must not be
        /// null. Example: for Area 1/EDS\Layer the backslash is at 10 and the slash at 6, so the
        /// result starts at 11 and is Layer. When the only separator is at index 0, as in /abc, the
        /// whole name is returned.
        /// </summary>
        public string FriendlyName
        {
            get
            {
                var forwardIndex = DisplayName.LastIndexOf('\\');
                var backwardIndex = DisplayName.LastIndexOf('/');

                if (backwardIndex <= 0 && forwardIndex <= 0)
                {
                    return DisplayName;
                }

                return DisplayName.Substring(Math.Max(backwardIndex, forwardIndex) + 1);
            }
        }
    }

}
