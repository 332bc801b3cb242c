/*
 * Serves AcquisitionState metadata for layers. For this plugin's own tile layers it reads the
 * metadata from the image file of the first acquired tile. For other layers it reads a
 * PhenomMetadata.xml saved in the layer's metadata folder. StoreAllLayerMetadata copies a source
 * layer's state, plus any cached acquisition parameters, into a target layer's folder as two XML
 * files. Every path is built by GetMetadataFilePath, which also creates the folder, even when the
 * call only reads or checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using Maps.Common.Services.Metadata.Interfaces;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Services.Layers.DataCache;
using PhenomWorld.Net;
using SystemInterface.IO;

namespace Maps.Plugin.Phenom.Manager
{
  public class PhenomLayerMetadataProvider : ILayerMetadataProvider
  {
    private readonly ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache;
    private readonly ILayersManagerService layersManagerService;
    private readonly IConfigurationProvider configurationProvider;
    private readonly IImageDataService imageDataService;
    private readonly IFile fileWrap;
    private readonly IDirectory directoryWrap;
    private readonly IPath pathWrap;

    /// <summary>
    /// These two file names are used both when writing and when CheckMetadata and
    /// GetAllLayerMetadata look for files.
    /// </summary>
    private readonly string phenomMetadataFileName = "PhenomMetadata.xml";
    private readonly string phenomAcqParametersFileName = "PhenomAcquisitionParameters.xml";

    public PhenomLayerMetadataProvider(ITileLayerDataCache<PhenomAcquisitionParameters> tileLayerDataCache, ILayersManagerService layersManagerService, IConfigurationProvider configurationProvider, IImageDataService imageDataService, IFile fileWrap, IDirectory directoryWrap, IPath pathWrap)
    {
      this.tileLayerDataCache = tileLayerDataCache;
      this.layersManagerService = layersManagerService;
      this.configurationProvider = configurationProvider;
      this.imageDataService = imageDataService;
      this.fileWrap = fileWrap;
      this.directoryWrap = directoryWrap;
      this.pathWrap = pathWrap;
    }

    public bool CanServe(Type metadataType)
    {
      return metadataType == typeof(AcquisitionState);
    }

    /// <summary>
    /// Returns silently when either layer is missing or the target lacks plugin info. A null state
    /// writes nothing, and the parameters file is written only when the cache holds parameters for
    /// the source.
    /// </summary>
    public void StoreAllLayerMetadata(Guid sourceLayerGuid, Guid targetLayerGuid, int? sourcePlane = default, int? sourceChannel = default)
    {
      var sourceLayer = layersManagerService.FindLayer(sourceLayerGuid);
      if (sourceLayer == null)
        return;
      var targetLayer = layersManagerService.FindLayer(targetLayerGuid) as ILayerPluginInfo;
      if (targetLayer == null)
        return;
      var metadata = GetMetadata(sourceLayer, sourcePlane, sourceChannel);
      StoreMetadata(targetLayer, metadata);
      var phenomAcqParams = tileLayerDataCache.GetParameters(sourceLayer as ITileLayer);
      if (phenomAcqParams != null)
      {
        StoreAcqusitionParameters(targetLayer, phenomAcqParams);
      }
    }

    /// <summary>
    /// True when either of the two files exists, so a layer with only acquisition parameters still
    /// counts.
    /// </summary>
    public bool CheckMetadata(Guid layerGuid)
    {
      var layer = layersManagerService.FindLayer(layerGuid) as ILayerPluginInfo;
      if (layer != null)
      {
        var metadataFilePath = GetMetadataFilePath(layer, phenomMetadataFileName);
        if (fileWrap.Exists(metadataFilePath))
          return true;
        var acqParamsFilePath = GetMetadataFilePath(layer, phenomAcqParametersFileName);
        if (fileWrap.Exists(acqParamsFilePath))
          return true;
      }
      return false;
    }

    /// <summary>
    /// Returns file name to raw XML text, covering only files that exist; an unknown layer gives an
    /// empty result. The local function captures layer and the dictionary.
    /// </summary>
    public IEnumerable<KeyValuePair<string, string>> GetAllLayerMetadata(Guid layerGuid)
    {
      var metadataDictionary = new Dictionary<string, string>();
      var layer = layersManagerService.FindLayer(layerGuid) as ILayerPluginInfo;
      void _readAndAddMetadata(string metadataFileName)
      {
        var metadataFilePath = GetMetadataFilePath(layer, metadataFileName);
        if (fileWrap.Exists(metadataFilePath))
        {
          var metadataContent = fileWrap.ReadAllText(metadataFilePath);
          metadataDictionary.Add(metadataFileName, metadataContent);
        }
      }
      if (layer != null)
      {
        _readAndAddMetadata(phenomMetadataFileName);
        _readAndAddMetadata(phenomAcqParametersFileName);
      }
      return metadataDictionary;
    }

    /// <summary>
    /// Yields null unless T is compatible with AcquisitionState, or when the layer is not found.
    /// </summary>
    public T GetMetadata<T>(Guid layerGuid) where T : class
    {
      var layer = layersManagerService.FindLayer(layerGuid);
      var metadata = GetMetadata(layer, default, default);
      return metadata as T;
    }

    public void SetMetadata<T>(Guid layerGuid, T metaData) where T : class
    {
      var layer = layersManagerService.FindLayer(layerGuid) as ILayerPluginInfo;
      if (layer != null)
      {
        // Metadata that is not an AcquisitionState becomes null, and nothing is written.
        StoreMetadata(layer, metaData as AcquisitionState);
      }
    }

    private AcquisitionState GetMetadata(ILayer sourceLayer, int? sourcePlane, int? sourceChannel)
    {
      // The plugin's own tile layers are recognized by PluginGuid. Missing plane and channel
      // default to the layer's first plane and channel 0.
      if (sourceLayer is ITileLayer pluginTileLayer
          && pluginTileLayer.PluginGuid == PluginGuidHolder.Guid)
      {
        return ReadMetadataFromTileLayer(pluginTileLayer, sourcePlane ?? pluginTileLayer.FirstPlaneIndex, sourceChannel ?? 0);
      }
      else if (sourceLayer is ILayerPluginInfo layerPluginInfo)
      {
        return ReadStoredMetadataFromLayer(layerPluginInfo);
      }
      return null;
    }

    private void StoreMetadata(ILayerPluginInfo targetLayer, AcquisitionState metaData)
    {
      if (metaData != null)
      {
        var metadataFilePath = GetMetadataFilePath(targetLayer, phenomMetadataFileName);
        PhenomImageIO.SaveAsXml(metaData, metadataFilePath);
      }
    }

    private void StoreAcqusitionParameters(ILayerPluginInfo targetLayer, PhenomAcquisitionParameters phenomAcqParams)
    {
      var metadataFilePath = GetMetadataFilePath(targetLayer, phenomAcqParametersFileName);
      SaveAcquisitionParametersAsXml(phenomAcqParams, metadataFilePath);
    }

    private AcquisitionState ReadMetadataFromTileLayer(ITileLayer tileLayer, int sourcePlane, int sourceChannel)
    {
      // Only the first acquired tile is read. No acquired tile, or a missing tile file, gives
      // null.
      var tile = tileLayer.Tiles.FirstOrDefault(tl => tl.Acquired);
      if (tile != null)
      {
        var tilePath = imageDataService.GetTileFilePath(tileLayer.Guid, tile.Row, tile.Column, sourceChannel, sourcePlane);
        if (fileWrap.Exists(tilePath))
        {
          return PhenomImageIO.LoadAcquisitionState(tilePath);
        }
      }
      return null;
    }

    private AcquisitionState ReadStoredMetadataFromLayer(ILayerPluginInfo layer)
    {
      var metadataFilePath = GetMetadataFilePath(layer, phenomMetadataFileName);

      if (fileWrap.Exists(metadataFilePath))
      {
        return PhenomImageIO.LoadAcquisitionState(metadataFilePath);
      }
      return null;
    }

    /// <summary>
    /// Creates the metadata folder when it is absent, so reads and checks also leave an empty
    /// folder behind.
    /// </summary>
    private string GetMetadataFilePath(ILayerPluginInfo layer, string metadataFileName)
    {

      var targetFolder = configurationProvider.GetLayerMetaDataFolder(layer);
      var filepath = pathWrap.Combine(targetFolder, metadataFileName);
      if (!directoryWrap.Exists(targetFolder))
      {
        directoryWrap.CreateDirectory(targetFolder);
      }
      return filepath;
    }

    private void SaveAcquisitionParametersAsXml(PhenomAcquisitionParameters phenomAcqParams, string metadataFilePath)
    {
      var doc = new XmlDocument();
      var rootElement = doc.CreateElement("PhenomAcquisitionParameters");
      AppendParameters(doc, rootElement, phenomAcqParams);
      doc.AppendChild(rootElement);

      // Create truncates an existing file, so no old trailing bytes stay after the new XML.
      using var descPath = fileWrap.Open(metadataFilePath, System.IO.FileMode.Create);
      doc.Save(descPath.StreamInstance);
    }

    /// <summary>
    /// Writes one element per public property, named after it. Nested SerializablePropertiesBase
    /// values recurse into their element. Collections other than strings end each item with ";", so
    /// [1, 2] gives "1;2;". A null value gives an empty element, and anything else uses ToString.
    /// </summary>
    private void AppendParameters(XmlDocument doc, XmlElement root, object properties)
    {
      properties.GetType().GetProperties().ToList().ForEach(p =>
      {
        var acqSubsetElem = doc.CreateElement(p.Name);
        var value = p.GetValue(properties);
        if (value is SerializablePropertiesBase)
        {
          AppendParameters(doc, acqSubsetElem, value);
        }
        else if (value is IEnumerable values && !(value is string))
        {
          var text = new StringBuilder();
          foreach (var v in values)
          {
            text.Append($"{v};");
          }
          acqSubsetElem.InnerText = text.ToString();
        }
        else if (value != null)
        {
          acqSubsetElem.InnerText = value.ToString();
        }
        root.AppendChild(acqSubsetElem);
      });
    }
  }
}
