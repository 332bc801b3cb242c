/*
 * Base class for segmentation step view models that need dialogs and a way to run UI work. It
 * stores the dialog service for subclasses to use.
 */
using System;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Workflows.Segmentation.ViewModels
{
    public abstract class UIActionViewModelBase : ViewModelBase
    {
        protected readonly IDialogService dialogService;
        private readonly IDispatcherService dispatcherService;

        public UIActionViewModelBase(IDialogService dialogService, IDispatcherService dispatcherService)
        {
            this.dialogService = dialogService;
            this.dispatcherService = dispatcherService;
        }
        /// <summary>
        /// Passes the action to the dispatcher service's Invoke, which subclasses use so bound
        /// state changes made from command work run on the UI thread.
        /// </summary>
        protected void CallOnUIThread(Action action)
        {
            dispatcherService.Invoke(action);
        }        
    }
}
