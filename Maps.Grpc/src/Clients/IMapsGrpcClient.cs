using System.Collections.Generic;
using Maps.Grpc.Common;

namespace Maps.Grpc.Clients
{
    /// <summary>
    /// The Maps side of the data exchange with the tomography application.
    /// </summary>
    public interface IMapsGrpcClient
    {
        ClientResult SendLamellaSites(string projectName, List<LamellaSite> lamellaSites);

        ClientResult SendAreasOfInterest(string projectName, List<AreaOfInterest> areasOfInterest);

        ClientResult SendSitesOfInterest(string projectName, List<SiteOfInterest> sitesOfInterest);

        /// <summary>
        /// The channel selected in the tomography application, the id of its batch-position file
        /// (null when none is selected or the server cannot be reached) and its batch positions.
        /// </summary>
        (string selectedChannelId, string instanceId, List<BatchPosition> batchPositions) GetBatchPositionsFromSelectedChannel();

        void Disconnect();
    }
}
