/*
 * Declares what a plug-in can read from the SEM plug-in (microscope state, tile-set acquisition
 * settings and their limits) and the registry services that collect plug-in injectables. Each
 * registry creates its list together with the service and appends to it through a Register method;
 * none of them removes, filters or checks entries. The lists are exposed directly, so whoever
 * holds a service can read them and also change them. ExternalAutoFunctionsService differs from
 * the others: before storing an auto function, it hands the function the ICommonActions given to
 * its constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using Maps.Plugin.SEM.API.Injectables;
using Maps.Plugin.SEM.API.Types;
using Maps.Plugins.DataTypes;
using Maps.Plugins.Interfaces;

namespace Maps.Plugin.SEM.API.Services.Interfaces
{
    /// <summary>State of the SEM the SEM plug-in drives.</summary>
    public interface ISemState
    {
        double GetCurrentElectronBeamVoltageInV();

        string GetMicroscopeModel();
    }

    /// <summary>Acquisition settings of the SEM tile sets.</summary>
    public interface ISemTileSetInfo
    {
        /// <summary>
        /// The dwell time is in microseconds here, while ISemTileLayerLimits.DwellTimeSecondsLimits
        /// is in seconds, so convert before comparing the two.
        /// </summary>
        double GetDwellTimeInMicroSeconds(System.Guid tileSetId);

        /// <summary>
        /// A copy of a template's SEM acquisition parameters: the parameters object to hand on, and its acquisition parameters to change.
        /// </summary>
        (object, Maps.Plugin.SEM.API.DataServices.ISemApiAcquisitionParameters) GetCopyOfTemplateAcquisitionParameters(ITileSetTemplate template);

        Maps.Plugin.SEM.API.DataServices.ISemApiAcquisitionParameters GetAcquisitionParameters(System.Guid tileSetId);

        Maps.Plugin.SEM.API.DataServices.ISemApiAcquisitionParameters GetTemplateAcquisitionParameters(ITileSetTemplate template);

        /// <summary>
        /// The limits are looked up per tile set, by the same Guid used for the dwell time and the
        /// acquisition parameters.
        /// </summary>
        ISemTileLayerLimits GetTileLayerLimits(System.Guid tileSetId);
    }

    /// <summary>What a plug-in asks of the SEM plug-in when it creates a factory template.</summary>
    public interface ISemFactoryTemplateCreateParameters
    {
        ITileSetTemplate TileSetTemplate { get; }

        string DesiredTemplateName { get; }

        Size ScanResolution { get; }

        double TileHfwInMicrons { get; }

        double DwellTimeInMicoSeconds { get; }

        TileAcquisitionOrder TileAcquisitionOrder { get; }

        bool PerformAutoFocusOnFirstTile { get; }
    }
}

namespace Maps.Plugin.SEM.API.Services
{
    /// <summary>Holds what plug-ins register; the SEM plug-in reads the lists while acquiring.</summary>
    public class ExternalActionService
    {
        public List<IExternalTileAcquisition> ExternalAcquisitions { get; } = new List<IExternalTileAcquisition>();

        public List<IExternalAcquisitionActions> ExternalAcquisitionActions { get; } = new List<IExternalAcquisitionActions>();

        public List<IExternalTileSetCopyHandler> ExternalTileSetCopyHandlers { get; } = new List<IExternalTileSetCopyHandler>();

        /// <summary>
        /// Appends without checking for null or duplicates, so registering the same instance twice
        /// leaves two entries and readers of the list see it twice.
        /// </summary>
        public void RegisterExternalAcquisition(IExternalTileAcquisition acquisition) => ExternalAcquisitions.Add(acquisition);

        public void RegisterExternalAcquisitionActions(IExternalAcquisitionActions actions) => ExternalAcquisitionActions.Add(actions);

        public void RegisterExternalTileSetCopyHandler(IExternalTileSetCopyHandler handler) => ExternalTileSetCopyHandlers.Add(handler);
    }

    public class ExternalAutoFunctionsService
    {
        /// <summary>
        /// Taken from the constructor and handed to every auto function registered with this
        /// service.
        /// </summary>
        private readonly ICommonActions commonActions;

        public ExternalAutoFunctionsService(ICommonActions commonActions)
        {
            this.commonActions = commonActions;
        }

        public List<ExternalAutoFunction> ExternalAutoFunctions { get; } = new List<ExternalAutoFunction>();

        public void RegisterExternalAutoFunction(ExternalAutoFunction autoFunction)
        {
            // Assigned before the add, so a function already has its actions when it appears in
            // the list; registering it with another service overwrites the actions with that
            // service's.
            autoFunction.CommonActions = commonActions;
            ExternalAutoFunctions.Add(autoFunction);
        }
    }

    public class ExternalTileSetTemplateService
    {
        /// <summary>
        /// Follows the same pattern as ExternalActionService: the list is filled only through the
        /// Register method below, in registration order.
        /// </summary>
        public List<IExternalTileSetTemplateHandler> ExternalTileSetTemplateHandlers { get; } = new List<IExternalTileSetTemplateHandler>();

        public void RegisterExternalTileSetTemplateHandler(IExternalTileSetTemplateHandler handler) => ExternalTileSetTemplateHandlers.Add(handler);
    }

    public class ExternalTileSetValidationService
    {
        public List<IExternalTileSetValidation> ExternalTileSetValidations { get; } = new List<IExternalTileSetValidation>();

        public void RegisterExternalTileSetValidation(IExternalTileSetValidation validation) => ExternalTileSetValidations.Add(validation);
    }

    public class ExternalTimeEstimationService
    {
        public List<IExternalTileTimeEstimation> ExternalTileTimeEstimations { get; } = new List<IExternalTileTimeEstimation>();

        public void RegisterExternalTileTimeEstimation(IExternalTileTimeEstimation estimation) => ExternalTileTimeEstimations.Add(estimation);
    }

    public class ExternalDiskSpaceEstimationService
    {
        public List<IExternalDiskSpaceEstimation> ExternalDiskSpaceEstimations { get; } = new List<IExternalDiskSpaceEstimation>();

        public void RegisterExternalDiscSpaceEstimation(IExternalDiskSpaceEstimation estimation) => ExternalDiskSpaceEstimations.Add(estimation);
    }

    public class ExternalAcquisitionInfoService
    {
        public List<IExternalAcquisitionInfo> ExternalAcquisitionInfos { get; } = new List<IExternalAcquisitionInfo>();

        public void RegisterExternalAcquisitionInfo(IExternalAcquisitionInfo info) => ExternalAcquisitionInfos.Add(info);
    }
}

namespace Maps.Plugin.SEM.API.Services.Interfaces
{
    using Rendario.Applications.Perseus.Base.Types;

    /// <summary>Limits the SEM plug-in puts on a tile set's acquisition parameters.</summary>
    public interface ISemTileLayerLimits
    {
        Limits<double> TileHfwLimits { get; }

        Limits<uint> NumberOfFramesLimits { get; }

        /// <summary>
        /// The dwell time is in seconds here: a dwell of 2 from GetDwellTimeInMicroSeconds must be
        /// checked against these limits as 0.000002.
        /// </summary>
        Limits<double> DwellTimeSecondsLimits { get; }

        Limits<double> AcquisitionTimeSecondsLimits { get; }

        Limits<double> FrameTimeSecondsLimits { get; }
    }
}
