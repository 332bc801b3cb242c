/*
 * Import reader for lamella-site XML elements in the cryo namespace. For a matching element it
 * works on the dispatcher: it maps the exported guid to the layer that has already been imported
 * and registers that layer as a lamella with the cryo layer manager. It then fills the layer's
 * site parameters from child elements and imports timeline items, copying referenced files into
 * the project. Failures are logged and make the result false instead of throwing.
 */
using System.Xml;
using System;
using System.IO;

using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.ZenvetoDataReaderService;

using Maps.Common.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Services.Layers.DataCache;

using Plugin.Cryo.AutoTemBridge.Interfaces;
using static Maps.Common.Utils.ZenvetoImageMatrix;

namespace Plugin.Cryo.Manager
{
  public class LamellaSiteReader : ZenvetoDataReaderBase
  {
    private const string cryoNamespace = "http://www.thermofisher.com/schemas/cryo";
    private CryoLayerManager cryoLayerManager;

    /// <summary>
    /// Services are looked up on every access, not cached.
    /// </summary>
    private IDispatcherService dispatcherService
    {
      get
      {
        return MapsServices.GetService<IDispatcherService>();
      }
    }

    private ILayersManagerService layersManagerService
    {
      get
      {
        return MapsServices.GetService<ILayersManagerService>();
      }
    }

    private IDialogService dialogService
    {
      get
      {
        return MapsServices.GetService<IDialogService>();
      }
    }

    private IDataStorageService dataStorageService
    {
      get
      {
        return MapsServices.GetService<IDataStorageService>();
      }
    }


    public LamellaSiteReader(CryoLayerManager dataLayerManager)
    {
      cryoLayerManager = dataLayerManager;
    }

    public override bool TryRead(XmlNode xmlNode, IZenvetoDataReaderContext context)
    {
      if (xmlNode.NamespaceURI != cryoNamespace
       || xmlNode.LocalName != "LamellaSite")
      {
        return false;
      }

      Guid lamellaSiteGuid = Guid.Empty;
      bool success = false;
      // All the work runs inside one dispatcher call, and success is set only as its last step, so
      // any exception before that makes the method return false.
      dispatcherService.Invoke(() =>
      {
        try
        {
          lamellaSiteGuid = Read<Guid>("Guid", xmlNode, context);
          // The guid in the file is the exported layer guid. The translation table gives the guid
          // the layer received on import, and a missing entry aborts the site.
          if (!context.GuidTranslationTable.ContainsKey(lamellaSiteGuid))
          { throw new Exception("Cannot find layer for lamella site " + lamellaSiteGuid); }
          Guid newLayerGuid = context.GuidTranslationTable[lamellaSiteGuid];
          IAnnotationLayer lamellaLayer = layersManagerService.FindLayer(newLayerGuid) as IAnnotationLayer;
          lamellaLayer.PluginGuid = PluginGuidHolder.Guid;

          cryoLayerManager.AddLayer(lamellaLayer, LayerType.Lamella);

          SiteParameters parameters = cryoLayerManager.GetOrCreateParameters(lamellaLayer) as SiteParameters;
          // Working distances are stored in micrometres in the file, with 0.0 passed as the
          // default when the element is absent.
          parameters.MappingWD = Rendario.Applications.Perseus.Base.Types.Length.FromMicrometers(Read<double>("MappingWD", xmlNode, context, 0.0));

          ZenvetoPosition eucentricPosition = null;
          // Positions are assigned only when present; otherwise they are left as they were.
          if (TryRead<ZenvetoPosition>("EucentricPosition", xmlNode, context, ref eucentricPosition))
          {
            parameters.EucentricPosition = eucentricPosition.StagePosition;
          }
          parameters.EucentricWD = Rendario.Applications.Perseus.Base.Types.Length.FromMicrometers(Read<double>("EucentricWD", xmlNode, context, 0.0));

          ZenvetoPosition lamellaPosition = null;
          if (TryRead<ZenvetoPosition>("MillingPosition", xmlNode, context, ref lamellaPosition))
          {
            parameters.LamellaPosition = lamellaPosition.StagePosition;
          }

          parameters.LamellaWD = Length.FromMicrometers(Read<double>("MillingWD", xmlNode, context, 0.0));

          string siteStatusString = String.Empty;
          // Enum.Parse needs an exact enum name, so an unknown name throws and fails the whole
          // site; a missing element means NotInProgress.
          if (TryRead<string>("LamellaStatus", xmlNode, context, ref siteStatusString))
          {
            parameters.LamellaStatus = (ELamellaStatus)Enum.Parse(typeof(ELamellaStatus), siteStatusString);
          }
          else
          {
            parameters.LamellaStatus = ELamellaStatus.NotInProgress;
          }

          // A missing thickness stays null rather than zero; for example, 0.2 becomes a Length of
          // 0.2 micrometres.
          double? thicknessInMicrons = Read<double?>("Thickness", xmlNode, context, default(double?));
          Length? lamThickness = thicknessInMicrons == null ? new Length?() : Length.FromMicrometers(thicknessInMicrons.Value);
          parameters.LamellaThickness = lamThickness;

          parameters.LamellaRating = Read<int?>("Rating", xmlNode, context, default(int?));
          double? millingAngle = Read<double?>("MillingAngle", xmlNode, context, default(double?));
          if (millingAngle != null)
          {
            parameters.MillingAngle = Angle.FromDegrees(millingAngle.Value);
          }

          XmlNode timelineNode = xmlNode["Timeline"];
          if (timelineNode != null)
          {
            ImportTimelineRecords(timelineNode, context, newLayerGuid, lamellaSiteGuid, parameters);
          }

          success = true;
        }
        catch (Exception ex)
        {
          Maps.LoggingService.Log.Error(this, string.Format("Exception while trying to create lamella site {0}", lamellaSiteGuid), ex);
        }
      });
      return success;
    }

    /// <summary>
    /// Resolves a file named relative to the import folder and rejects paths that lead outside it.
    /// The base is normalised to end in exactly one separator. With base C:\imp, the path a\b.png
    /// gives C:\imp\a\b.png, while ..\x gives C:\x and ..\imp2\y gives C:\imp2\y; both fail the
    /// prefix test and throw. An empty directory means the process's current directory.
    /// </summary>
    private static string ResolveFileInDirectory(string directory, string relativePath)
    {
      string baseDirectory = Path.GetFullPath(string.IsNullOrEmpty(directory) ? "." : directory)
        .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
      string fullPath = Path.GetFullPath(Path.Combine(baseDirectory, relativePath));
      if (!fullPath.StartsWith(baseDirectory, StringComparison.OrdinalIgnoreCase))
      {
        throw new InvalidDataException("File path is outside the import directory: " + relativePath);
      }
      return fullPath;
    }

    private void ImportTimelineRecords(XmlNode timelineNode, IZenvetoDataReaderContext context, Guid layerGuid, Guid lamellaSiteGuid, SiteParameters siteParameters)
    {
      // Each item has its own try block, so a bad item is logged and skipped while the rest still
      // import.
      foreach (XmlNode node in timelineNode.SelectNodes("TimelineItem"))
      {
        try
        {
          DateTime time = Read<DateTime>("Time", node, context);
          string note = Read<string>("Note", node, context, string.Empty);

          string sourceRelativeFilePath = Read<string>("FilePath", node, context, default(string));

          // A FilePath makes the item a file entry, and any Note on it is ignored; without one,
          // the item is a note.
          if (sourceRelativeFilePath != null) //timeline item is a file
          {
            try
            {
              string sourceFilePath = ResolveFileInDirectory(context.CurrentDirectory, sourceRelativeFilePath);

              // Stores the file for this layer and records the returned project path rather than
              // the source path.
              IDataStoreResult dataStoreResult = dataStorageService.StoreFileForLayer(sourceFilePath, layerGuid, null, true);

              SiteTimelineFile timelineItem = new SiteTimelineFile(time, dataStoreResult.PathInProject);
              siteParameters.TimelineItems.Add(timelineItem);
            }
            catch (Exception ex)
            {
              // A file failure is logged on its own so the message names the file; the item is
              // then dropped.
              Maps.LoggingService.Log.Error(this, string.Format("Failed to import file {0} for lamella site {1}", sourceRelativeFilePath, lamellaSiteGuid), ex);
            }
          }
          else
          {
            SiteTimelineNote timelineItem = new SiteTimelineNote(time, note);
            siteParameters.TimelineItems.Add(timelineItem);
          }
        }
        catch (Exception ex)
        {
          Maps.LoggingService.Log.Error(this, string.Format("Failed to import timeline node for layer {0}", lamellaSiteGuid), ex);
        }
      }
    }
  }
}
