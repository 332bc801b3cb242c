/*
 * Declares the duplex WCF contract between the bridge service and its clients. A client connects,
 * reads the current project and its sites, and writes back a site's status, milling position and
 * enabled flag, while the service pushes project and site changes through the callback interface.
 * The contract requires a session-capable binding, and the declared fault types reach clients as
 * typed FaultException details.
 */
using Rendario.Applications.SAL;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IAutoTemBridgeServiceCallback))]
    public interface IAutoTemBridgeService
    {
        [OperationContract]
        void Connect(String clientName);

        [OperationContract]
        void Disconnect(String clientName);

        [OperationContract]
        ProjectDefinition GetProject();

        [OperationContract]
        [FaultContract(typeof(NoProjectFault))]
        void SetProjectLocked(bool locked);

        [OperationContract]
        [FaultContract(typeof(NoProjectFault))]
        bool IsProjectLocked();

        [OperationContract]
        [FaultContract(typeof(NoProjectFault))]
        String GetProjectPath();

        [OperationContract]
        List<SiteDefinition> GetAllSites();

        /// <summary>
        /// Unlike the site setters, this declares no fault type, so a missing site cannot arrive as
        /// a typed SiteNotFoundFault.
        /// </summary>
        [OperationContract]
        SiteDefinition GetSite(Guid guid);

        [OperationContract]
        [FaultContract(typeof(SiteNotFoundFault))]
        void SetSiteStatus(Guid guid, ELamellaStatus status);

        [OperationContract]
        [FaultContract(typeof(SiteNotFoundFault))]
        void SetSiteMillingPosition(Guid guid, Position millingPos);

        [OperationContract]
        [FaultContract(typeof(SiteNotFoundFault))]
        void SetSiteEnabled(Guid guid, bool enabled);

        [OperationContract]
        [FaultContract(typeof(SiteImageNotFoundFault))]
        SiteImageData GetSiteImageData(Guid guid);

        /// <summary>
        /// This is the only operation that may report either of two distinct image fault types;
        /// each one carries the site guid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiteImageNotFoundFault))]
        [FaultContract(typeof(SiteImageStreamFault))]
        Stream GetSiteImageStream(Guid guid);

        [OperationContract]
        [FaultContract(typeof(SiteNotFoundFault))]
        String GetSiteMetadataPath(Guid guid);
    }

    public interface IAutoTemBridgeServiceCallback
    {
        /// <summary>
        /// One-way calls: the service does not wait for the client to handle the notification, and
        /// each callback must return void.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnProjectOpened(ProjectDefinition project);

        [OperationContract(IsOneWay = true)]
        void OnProjectClosed();

        [OperationContract(IsOneWay = true)]
        void OnSiteAdded(SiteDefinition newSite);

        [OperationContract(IsOneWay = true)]
        void OnSiteUpdated(SiteDefinition updatedSite);

        [OperationContract(IsOneWay = true)]
        void OnSiteDeleted(Guid guid);
    }
}
