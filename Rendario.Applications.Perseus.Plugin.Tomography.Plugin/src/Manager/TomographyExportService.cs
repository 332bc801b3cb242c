/*
 * Sends three kinds of annotations to the Maps gRPC server: lamella sites, areas of interest and
 * sites of interest. Each Export method builds a project name from the current project's display
 * name and a fixed suffix. It then reads the current field-of-view context and beam shift, turns
 * the layers into gRPC messages with a converter built in the constructor, and sends them. When
 * sendOnlyWhenChanged is set, a list equal to the last successfully sent one is not sent again.
 * The ExportAll methods fetch every layer of a kind from the layer managers and pass their
 * autoSync flag on as sendOnlyWhenChanged.
 */
using System.Collections.Generic;
using System.Linq;
using Maps.Grpc.Clients;
using Maps.Grpc.Common;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.Helper;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Exports;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Plugin.Cryo.Manager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    public class TomographyExportService : ITomographyExportService
    {
        public TomographyExportService(
            IProjectManagerService projectManagerService,
            ICryoLayerManager cryoLayerManager,
            ICryoProjectSettingsHolder cryoProjectSettingsHolder,
            ITemLayerManager temLayerManager,
            IMapsGrpcClient mapsGrpcClient,
            IMapsTomographyPositionConverter mapsTomographyPositionConverter,
            ITomographyConfiguration configuration,
            ITemMicroscopeManager microscopeManager)
        {
            this.projectManagerService = projectManagerService;
            this.cryoLayerManager = cryoLayerManager;
            this.cryoProjectSettingsHolder = cryoProjectSettingsHolder;
            this.temLayerManager = temLayerManager;
            this.mapsGrpcClient = mapsGrpcClient;
            this.microscopeManager = microscopeManager;
            // The three converters are built here rather than injected, and they share one
            // position converter and one configuration.
            lamellaSitesConverter = new LamellaSitesConverter(mapsTomographyPositionConverter, configuration);
            areasOfInterestConverter = new AreasOfInterestConverter(mapsTomographyPositionConverter, configuration);
            sitesOfInterestConverter = new SitesOfInterestConverter(mapsTomographyPositionConverter, configuration);
        }


        /// <summary>
        /// Export all the sites in the list to Maps server
        /// </summary>
        public void ExportLamellaSitesToGrpcServer(
            List<ILayer> lamellaLayers,
            bool sendOnlyWhenChanged = false)
        {
            // The suffix keeps the three kinds of data under separate project names, for example
            // "Grid1.Lamellae".
            var projectName = $"{projectManagerService.CurrentProject.DisplayName}.Lamellae";

            // The as casts give null for a layer that is not an IAnnotationLayer or for parameters
            // that are not SiteParameters, and those nulls are passed on to the converter inside
            // the tuple.
            var parameters = lamellaLayers
                .Select(x => (
                    x as IAnnotationLayer,
                    cryoLayerManager.GetParameters(x) as SiteParameters))
                .ToList();

            // The context is read once, so the instrument mode and the beam shift both come from
            // the same snapshot.
            var fovContext = microscopeManager.GetCurrentFovContext();
            // Only lamella conversion also uses the project's sample tilt.
            var lamellaSites = lamellaSitesConverter.ConvertToGrpcLamellaSites(
                parameters,
                fovContext.InstrumentMode,
                microscopeManager.GetBeamShift(fovContext),
                cryoProjectSettingsHolder.SampleTilt);

            // Sending is skipped only when the flag is set, something was sent successfully
            // before, and the comparer reports that the two lists match; the first call therefore
            // always sends.
            if ( sendOnlyWhenChanged && lastSentLamellae != null &&
                 new MessageContentComparer<LamellaSite>().Compare(
                     lastSentLamellae,
                     lamellaSites)) return;

            var result = mapsGrpcClient.SendLamellaSites(
                projectName: projectName,
                lamellaSites: lamellaSites);

            // The new list is remembered only on success, so after a failed send the same content
            // is sent again on the next call, even in change-only mode.
            if (result.Success) lastSentLamellae = lamellaSites;
        }

        public void ExportAreasOfInterestToGrpcServer(
            List<ILayer> areaLayers,
            bool sendOnlyWhenChanged = false)
        {
            var projectName = $"{projectManagerService.CurrentProject.DisplayName}.AreasOfInterest";

            // Unlike lamella sites, only the layers are passed; no per-layer parameters are
            // fetched here.
            var parameters = areaLayers
                .Select(x => x as IAnnotationLayer)
                .ToList();

            var fovContext = microscopeManager.GetCurrentFovContext();

            var areasOfInterest = areasOfInterestConverter.ConvertToGrpcAreasOfInterest(
                parameters,
                fovContext.InstrumentMode,
                microscopeManager.GetBeamShift(fovContext));

            // This is the same skip rule as for lamellae, checked against the last areas that were
            // sent successfully.
            if ( sendOnlyWhenChanged && lastSentAreas != null &&
                 new MessageContentComparer<AreaOfInterest>().Compare(
                     lastSentAreas,
                     areasOfInterest)) return;

            var result = mapsGrpcClient.SendAreasOfInterest(
                projectName: projectName,
                areasOfInterest: areasOfInterest);

            // A failed send leaves the previous list in place, so the next change-only call
            // compares against what the server last accepted.
            if (result.Success) lastSentAreas = areasOfInterest;
        }

        public void ExportSitesOfInterestToGrpcServer(
            List<ILayer> siteLayers,
            bool sendOnlyWhenChanged = false)
        {
            var projectName = $"{projectManagerService.CurrentProject.DisplayName}.SitesOfInterest";
            var parameters = siteLayers
                .Select(x => x as IAnnotationLayer)
                .ToList();

            var fovContext = microscopeManager.GetCurrentFovContext();
            
            var sitesOfInterest = sitesOfInterestConverter.ConvertToGrpcSitesOfInterest(
                parameters,
                fovContext.InstrumentMode,
                microscopeManager.GetBeamShift(fovContext));

            // This is the same skip rule, checked against the last sites of interest that were
            // sent successfully.
            if ( sendOnlyWhenChanged && lastSentSites != null &&
                 new MessageContentComparer<SiteOfInterest>().Compare(
                     lastSentSites,
                     sitesOfInterest)) return;

            var result = mapsGrpcClient.SendSitesOfInterest(
                projectName: projectName,
                sitesOfInterest: sitesOfInterest);

            // Only a successful result updates the stored list of sent sites.
            if (result.Success) lastSentSites = sitesOfInterest;
        }

        /// <summary>
        /// Lamella layers come from the cryo layer manager, while areas and sites of interest come
        /// from the TEM layer manager.
        /// </summary>
        public void ExportAllLamellaSitesToGrpcServer(bool autoSync = false)
        {
            var lamellaLayers = cryoLayerManager.GetAllLamellaLayers();
            ExportLamellaSitesToGrpcServer(
                 lamellaLayers,
                 autoSync);
        }

        public void ExportAllAreasOfInterestToGrpcServer(bool autoSync = false)
        {
            var areaOfInterestLayers = temLayerManager.GetAllAreaOfInterestLayers();
            ExportAreasOfInterestToGrpcServer(
                areaLayers: areaOfInterestLayers,
                sendOnlyWhenChanged: autoSync);
        }

        public void ExportAllSitesOfInterestToGrpcServer(bool autoSync = false)
        {
            var siteOfInterestLayers = temLayerManager.GetAllSiteOfInterestLayers();
            ExportSitesOfInterestToGrpcServer(
                siteLayers: siteOfInterestLayers,
                sendOnlyWhenChanged: autoSync);
        }


        private readonly IProjectManagerService projectManagerService;
        private readonly IMapsGrpcClient mapsGrpcClient;
        private readonly ITemMicroscopeManager microscopeManager;
        private readonly ICryoLayerManager cryoLayerManager;
        private readonly ICryoProjectSettingsHolder cryoProjectSettingsHolder;
        private readonly ITemLayerManager temLayerManager;

        private readonly LamellaSitesConverter lamellaSitesConverter;
        private readonly AreasOfInterestConverter areasOfInterestConverter;
        private readonly SitesOfInterestConverter sitesOfInterestConverter;
        
        /// <summary>
        /// These lists are null until the first successful send of each kind and belong to this
        /// instance, so a new instance always sends on its first call.
        /// </summary>
        private List<LamellaSite> lastSentLamellae;
        private List<AreaOfInterest> lastSentAreas;
        private List<SiteOfInterest> lastSentSites;
    }
}
