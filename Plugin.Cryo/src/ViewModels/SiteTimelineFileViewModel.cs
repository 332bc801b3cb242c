/*
 * Timeline entry for a file stored inside the project, whose action, labelled View, opens that
 * file. The full path is built from the project's file system location and the entry's
 * project-relative path. If starting the file fails, the error is logged and reported in a message
 * box instead of being thrown.
 */
using Plugin.Cryo.Manager;
using Maps.LoggingService;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using System;
using System.Diagnostics;
using System.IO;

namespace Plugin.Cryo.ViewModels
{
    public class SiteTimelineFileViewModel : SiteTimelineItemViewModel
    {
        private readonly SiteTimelineFile item;
        private readonly IProject project;
        private readonly IDialogService dialogService;

        public SiteTimelineFileViewModel(SiteTimelineFile item, IProject project, IDialogService dialogService) : base(item)
        {
            this.item = item;
            this.project = project;
            this.dialogService = dialogService;

            this.ActionText = "View";
            this.ActionCommandEnabled = true;
        }

        protected override void OnAction()
        {
            var projectDirectory = this.project.FileSystemLocation;
            // Path.Combine returns PathInProject unchanged when it is already rooted, so an
            // absolute path ignores the project directory.
            var filePath = Path.Combine(projectDirectory, this.item.PathInProject);

            try
            {
                Process.Start(filePath);
            }
            catch(Exception ex)
            {
                Log.Error(this, $"Error trying to open file {filePath}", ex);
                this.dialogService.ShowMessage("Error", $"Failed to open file\n{filePath}\nPlease check if the image still exists", Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.ButtonPreset.OK, Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.DialogIcon.Error);
            }
        }

        public string PathInProject => this.item.PathInProject;
        /// <summary>
        /// Keeps only the last path segment, e.g. images/site1.tif gives site1.tif.
        /// </summary>
        public string Filename => System.IO.Path.GetFileName(this.item.PathInProject);
    }
}
