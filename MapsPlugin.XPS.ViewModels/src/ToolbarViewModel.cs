/*
 * Drives the XPS toolbar. It starts a data import by publishing a prompt on the event aggregator,
 * and once that import reports at least one imported layer, it starts the holder initialization
 * workflow. The importPrompt field links these steps: it is set when an import starts and cleared
 * when the prompt raises Finished, so only one import runs at a time. Services are fetched from
 * MapsServices on every access rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Maps.Common.EventAggregatorTypes;
using Maps.Common.Services;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.Views.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.ViewModels.Messaging;
using Maps.Common.Events;
using Maps.Licensing.Interfaces;
using MapsPlugin.XPS.Manager;
using Maps.Plugins.ViewModels;

namespace MapsPlugin.XPS.ViewModels
{
    public class ToolbarViewModel : ViewModelBase
    {
        private XpsProjectSettingsHolder projectSettingsHolder;
        private IEventAggregator eventAggregator;
        private ZenvetoDataImportPrompt importPrompt;

        private ILicenseService LicenseService => MapsServices.GetService<ILicenseService>();
        private IWorkflowService WorkflowService => MapsServices.GetService<IWorkflowService>();
        private IHolderService HolderService => MapsServices.GetService<IHolderService>();
        private IApplicationService ApplicationService => MapsServices.GetService<IApplicationService>();

        public ToolbarViewModel(IEventAggregator eventAggregator, bool isOfflineViewer, XpsProjectSettingsHolder projectSettingsHolder)
        {
            this.projectSettingsHolder = projectSettingsHolder;
            this.eventAggregator = eventAggregator;
            // The import button is hidden in the offline viewer.
            IsImportXpsDataVisible = !isOfflineViewer;
            ImportXpsDataCommand = new MapsCommand(o => ImportXpsData(), () => true, $"{nameof(ImportXpsDataCommand)}", false);
        }

        public bool IsImportXpsDataVisible
        {
            get; private set;
        }

        public ICommand ImportXpsDataCommand
        {
            get; set;
        }

        /// <summary>
        /// Reads the XPS import license on every get and raises no change notification, so a
        /// binding sees a new value only when it reads again.
        /// </summary>
        public bool IsImportXpsDataEnabled
        {
            get { return LicenseService.GetLicense(LicenseOptionName.XpsImport).IsActivated; }
        }

        private void ImportXpsData()
        {
            // A prompt that is still pending means an earlier import has not finished, so the
            // request is logged and ignored.
            if (importPrompt != null)
            {
                Log.Error("Cannot start import when another one is running", null);
                return;
            }

            importPrompt = new ZenvetoDataImportPrompt();
            importPrompt.Finished += ImportPrompt_Finished;
            // The handler is attached before publishing, so a Finished raised while subscribers
            // handle the prompt is not missed.
            eventAggregator.PublishOnCurrentThread(importPrompt);
        }

        protected override void OnDispose(bool disposing)
        {
            if(disposing && importPrompt != null)
            {
                importPrompt.Finished -= this.ImportPrompt_Finished;
            }
            base.OnDispose(disposing);
        }

        private void ImportPrompt_Finished(object sender, ImageImportEventArgs e)
        {
            // A null or empty layer list skips the workflow, but the prompt is still cleared so
            // that a new import can start.
            if (e.ImportedLayers?.Count > 0)
            {
                StartHolderInitializationWorkflow();
            }
            importPrompt = null;
        }

        private void StartHolderInitializationWorkflow()
        {
            // Runs only when the project settings name a holder and the holder service reports
            // that holder as not yet initialized. Each fiducial of the holder becomes a source
            // info that pairs its fiducial GUID with its image GUID, used as the layer GUID.
            if (projectSettingsHolder.ProjectSettings.Holder != null && !HolderService.CurrentHolderInitialized)
            {
                var sourceInfos = new List<IFiducialSourceInfo>();
                foreach (var fiducial in projectSettingsHolder.ProjectSettings.Holder.Fiducials)
                {
                    sourceInfos.Add(new XpsFiducialSourceInfo(fiducial.FiducialGuid, fiducial.ImageGuid));
                }

                Log.Info("Start HA init workflow");
                WorkflowService.StartHolderInitializationWorkflow(ApplicationService.IsOnline, ApplicationService.IsOnline)
                    .StartInitialization(PluginGuidHolder.Guid, sourceInfos);
            }
        }
    }

    /// <summary>
    /// Value holder passed to the holder workflow; every instance carries the fixed name "xps
    /// fiducial" through its XpsFiducialInfo.
    /// </summary>
    internal class XpsFiducialSourceInfo : IFiducialSourceInfo
    {
        public XpsFiducialSourceInfo(Guid fiducialGuid, Guid layerGuid)
        {
            FiducialInfo = new XpsFiducialInfo(fiducialGuid);
            LayerGuid = layerGuid;
        }

        public IFiducialInfo FiducialInfo { get; }
        public Guid LayerGuid { get; }
    }

    internal class XpsFiducialInfo : IFiducialInfo
    {
        public XpsFiducialInfo(Guid fiducialGuid)
        {
            FiducialGuid = fiducialGuid;
            Name = "xps fiducial";
        }

        public Guid FiducialGuid { get; }
        public string Name { get; }
    }
}
