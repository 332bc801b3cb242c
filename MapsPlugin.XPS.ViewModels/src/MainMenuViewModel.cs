/*
 * Drives two main-menu commands: starting the export workflow and starting holder initialization.
 * Both depend on workflowService.CanStartWorkflow, and holder initialization also needs a holder
 * in the project settings and a current holder that is not yet initialized. Holder,
 * holder-initialized and project-settings events refresh the holder command and its visibility,
 * while workflow-service property changes refresh both commands' can-execute state. All four
 * subscriptions are removed in OnDispose.
 */
using System.Collections.Generic;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Workflow;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class MainMenuViewModel : ViewModelBase
    {
        private readonly IHolderService holderService;
        private readonly IWorkflowService workflowService;
        private readonly IWorkflow exportWorkflow;
        private readonly XpsProjectSettingsHolder projectSettingsHolder;

        public MainMenuViewModel(IServiceLocator serviceLocator, IWorkflow exportWorkflow, XpsProjectSettingsHolder projectSettingsHolder)
        {
            holderService = serviceLocator.GetService<IHolderService>();
            workflowService = serviceLocator.GetService<IWorkflowService>();
            this.exportWorkflow = exportWorkflow;
            this.projectSettingsHolder = projectSettingsHolder;
            ExportCommand = new MapsCommand(_ => Export(), _ => workflowService.CanStartWorkflow, nameof(ExportCommand));


            // Disabled whenever it is hidden, so it cannot run while the settings lack a holder or
            // the current holder is already initialized.
            InitializeHolderCommand = new MapsCommand(_ => InitializeHolder(), _ => workflowService.CanStartWorkflow && InitializeHolderCommandVisible, nameof(InitializeHolderCommand));

            holderService.CurrentHolderChanged += HolderService_CurrentHolderChanged;
            holderService.CurrentHolderInitializedChanged += HolderService_CurrentHolderInitializedChanged;
            workflowService.PropertyChanged += WorkflowService_PropertyChanged;

            projectSettingsHolder.ProjectSettingsChanged += ProjectSettingsHolder_ProjectSettingsChanged;
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                holderService.CurrentHolderChanged -= HolderService_CurrentHolderChanged;
                holderService.CurrentHolderInitializedChanged -= HolderService_CurrentHolderInitializedChanged;
                workflowService.PropertyChanged -= WorkflowService_PropertyChanged;

                projectSettingsHolder.ProjectSettingsChanged -= ProjectSettingsHolder_ProjectSettingsChanged;
            }

            base.OnDispose(disposing);
        }

        private void HolderService_CurrentHolderChanged(object sender, System.EventArgs e)
        {
            InitializeHolderCommand.RaiseCanExecuteChanged();
            OnPropertyChanged(nameof(this.InitializeHolderCommandVisible));
        }

        private void HolderService_CurrentHolderInitializedChanged(object sender, System.EventArgs e)
        {
            InitializeHolderCommand.RaiseCanExecuteChanged();
            OnPropertyChanged(nameof(this.InitializeHolderCommandVisible));
        }

        private void ProjectSettingsHolder_ProjectSettingsChanged(object sender, string propertyName)
        {
            InitializeHolderCommand.RaiseCanExecuteChanged();
            OnPropertyChanged(nameof(this.InitializeHolderCommandVisible));
        }

        private void WorkflowService_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Other workflow-service property changes are ignored.
            if (e.PropertyName == nameof(IWorkflowService.CanStartWorkflow))
            {
                ExportCommand.RaiseCanExecuteChanged();
                InitializeHolderCommand.RaiseCanExecuteChanged();
            }
        }


        public IMapsCommand ExportCommand { get; }

        private void Export()
        {
            workflowService.StartWorkflow(exportWorkflow);
        }


        public IMapsCommand InitializeHolderCommand { get; }

        /// <summary>
        /// False when the project settings or their holder is null, or when the current holder is
        /// already initialized. Example: settings with a holder and CurrentHolderInitialized false
        /// give true.
        /// </summary>
        public bool InitializeHolderCommandVisible => projectSettingsHolder.ProjectSettings?.Holder != null && !holderService.CurrentHolderInitialized;

        private void InitializeHolder()
        {
            // Checked again here because the method can be reached without going through the
            // command's can-execute test.
            if (projectSettingsHolder.ProjectSettings.Holder != null)
            {
                List<IFiducialSourceInfo> fiducialInfo = new List<IFiducialSourceInfo>();
                // Each fiducial contributes its fiducial GUID and image GUID pair, in the holder's
                // order; an empty list is still passed on.
                foreach (XpsFiducial fiducial in projectSettingsHolder.ProjectSettings.Holder.Fiducials)
                {
                    fiducialInfo.Add(new XpsFiducialSourceInfo(fiducial.FiducialGuid, fiducial.ImageGuid));
                }
                // The workflow is created first and only then given this plugin's GUID and the
                // fiducial list.
                IHolderInitializationWorkflow workflow = workflowService.StartHolderInitializationWorkflow(false, false);
                workflow.StartInitialization(PluginGuidHolder.Guid, fiducialInfo);
            }
        }
    }
}
