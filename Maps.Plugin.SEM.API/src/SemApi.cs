using System;
using Maps.Plugin.SEM.API.Services;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugin.SEM.API.Types;

namespace Maps.Plugin.SEM.API
{
    /// <summary>
    /// Entry point of the SEM plug-in's API. The SEM plug-in (in this tree: the stand-in host) sets
    /// <see cref="Current"/> with its microscope state, tile-set information and common actions; other
    /// plug-ins register their injectables with the services it holds.
    /// </summary>
    public class SemApi
    {
        public static readonly Guid SemPluginGuid = new Guid("bb3b6396-7dbc-41da-810a-32b583f4d214");

        public static SemApi Current { get; set; }

        public SemApi(ISemState state, ISemTileSetInfo semTileSetInfo, ICommonActions commonActions)
        {
            State = state;
            SemTileSetInfo = semTileSetInfo;
            CommonActions = commonActions;
            ExternalAutoFunctionsService = new ExternalAutoFunctionsService(commonActions);
        }

        public ISemState State { get; }

        public ISemTileSetInfo SemTileSetInfo { get; }

        public ICommonActions CommonActions { get; }

        public ExternalActionService ExternalActionService { get; } = new ExternalActionService();

        public ExternalAutoFunctionsService ExternalAutoFunctionsService { get; }

        public ExternalTileSetTemplateService ExternalTileSetTemplateService { get; } = new ExternalTileSetTemplateService();

        public ExternalTileSetValidationService ExternalTileSetValidationService { get; } = new ExternalTileSetValidationService();

        public ExternalTimeEstimationService ExternalTimeEstimationService { get; } = new ExternalTimeEstimationService();

        public ExternalDiskSpaceEstimationService ExternalDiskSpaceEstimationService { get; } = new ExternalDiskSpaceEstimationService();

        public ExternalAcquisitionInfoService ExternalAcquisitionInfoService { get; } = new ExternalAcquisitionInfoService();
    }
}
