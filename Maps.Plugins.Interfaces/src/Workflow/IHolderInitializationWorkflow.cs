/*
 * Holder initialization workflow. It is opened or started for a plugin Guid with a list of
 * fiducial sources, and it has settable flags for continuing with quick holder alignment or with
 * holder alignment.
 */
namespace Maps.Plugins.Interfaces.Workflow
{
    using System;
    using System.Collections.Generic;

    public interface IHolderInitializationWorkflow : IWorkflow
    {
        bool ContinueWithQuickHolderAlignment { get; set; }
        bool ContinueWithHolderAlignment { get; set; }

        void OpenInitialization(Guid pluginGuid, IList<IFiducialSourceInfo> fiducialList);
        void StartInitialization(Guid pluginGuid, IList<IFiducialSourceInfo> fiducialList);
    }
}
