/*
 * Turns each public call into one request on the generated gRPC service client: the send methods
 * copy their list into a request and hand Send a lambda, and Send and the batch query first make
 * sure the system client is connected, then catch RpcException. Both gRPC clients run on the
 * channel of the one ServerApiPoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grpc.Core;
using Maps.Grpc.Common;

namespace Maps.Grpc.Clients
{
    /// <summary>
    /// Calls the Maps data exchange server, announcing the client through the system client before
    /// the first call. A server that cannot be reached gives a failed result, not an exception.
    /// </summary>
    public class MapsGrpcClient : IMapsGrpcClient
    {
        private readonly ServerApiPoint serverApiPoint;
        private readonly SystemGrpcClient systemGrpcClient;
        private readonly MapsService.MapsServiceClient client;

        public MapsGrpcClient(ServerApiPoint serverApiPoint, SystemGrpcClient systemGrpcClient)
        {
            this.serverApiPoint = serverApiPoint;
            this.systemGrpcClient = systemGrpcClient;
            // Reading Channel here creates the shared channel if no client has done so yet.
            client = new MapsService.MapsServiceClient(serverApiPoint.Channel);
        }

        public ClientResult SendLamellaSites(string projectName, List<LamellaSite> lamellaSites)
        {
            var request = new SendLamellaSitesRequest { ProjectName = projectName };
            request.LamellaSites.AddRange(lamellaSites);
            // The call is wrapped in a lambda so the ten-second deadline is taken only after
            // EnsureConnected has run; a slow connect does not eat into this call's time.
            return Send(() => client.SendLamellaSites(request, deadline: SystemGrpcClient.Deadline()));
        }

        public ClientResult SendAreasOfInterest(string projectName, List<AreaOfInterest> areasOfInterest)
        {
            var request = new SendAreasOfInterestRequest { ProjectName = projectName };
            request.AreasOfInterest.AddRange(areasOfInterest);
            return Send(() => client.SendAreasOfInterest(request, deadline: SystemGrpcClient.Deadline()));
        }

        public ClientResult SendSitesOfInterest(string projectName, List<SiteOfInterest> sitesOfInterest)
        {
            var request = new SendSitesOfInterestRequest { ProjectName = projectName };
            request.SitesOfInterest.AddRange(sitesOfInterest);
            return Send(() => client.SendSitesOfInterest(request, deadline: SystemGrpcClient.Deadline()));
        }

        public (string selectedChannelId, string instanceId, List<BatchPosition> batchPositions) GetBatchPositionsFromSelectedChannel()
        {
            try
            {
                EnsureConnected();
                var reply = client.GetBatchPositionsFromSelectedChannel(new GetBatchPositionsRequest(), deadline: SystemGrpcClient.Deadline());
                return (reply.SelectedChannelId, reply.InstanceId, reply.BatchPositions.ToList());
            }
            catch (RpcException)
            {
                // A failed call gives nulls for both ids and an empty list, never a null list.
                return (null, null, new List<BatchPosition>());
            }
        }

        public void Disconnect()
        {
            // Sign-off goes first because its request travels on the channel that Shutdown then
            // closes and drops.
            systemGrpcClient.Disconnect();
            serverApiPoint.Shutdown();
        }

        private ClientResult Send(Func<SendReply> call)
        {
            try
            {
                EnsureConnected();
                var reply = call();
                return new ClientResult(reply.Success, reply.Message);
            }
            catch (RpcException e)
            {
                // Only RpcException becomes a result, with its status detail as the message; other
                // exceptions reach the caller.
                return new ClientResult(false, e.Status.Detail);
            }
        }

        private void EnsureConnected()
        {
            // When Connect fails, IsConnected stays false and the call still goes out; its
            // RpcException is what turns into the failure, and the next call tries to connect
            // again.
            if (!systemGrpcClient.IsConnected)
            {
                systemGrpcClient.Connect();
            }
        }
    }
}
