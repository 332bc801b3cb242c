/*
 * Exposes a snap map's technique and a command that opens its VGP file from the current project
 * folder. The relative path is joined to the project's file system location only when the command
 * runs, so whichever project is current at that moment decides the full path. A failure to start
 * the file is logged and shown in an error dialog rather than thrown to the caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
namespace MapsPlugin.XPS.ViewModels
{
    public class SnapMapViewModel : ViewModelBase
    {
        private readonly Maps.Plugins.Interfaces.Services.IProjectManagerService projectService;
        private readonly IDialogService dialogService;

        public SnapMapViewModel(IServiceLocator serviceFactory, IImageLayer imageLayer, SnapMapParameters snapMapParameters)
        {
            dialogService = serviceFactory.GetService<IDialogService>();
            projectService = serviceFactory.GetService<Maps.Plugins.Interfaces.Services.IProjectManagerService>();
            Technique = snapMapParameters.Technique;
            VgpPathInProject = snapMapParameters.VgpPathInProject;

            // The command can execute only when a non-blank relative path was supplied; for a
            // null, empty or whitespace path it stays disabled.
            OpenVgpFileCommand = new MapsCommand(
                o => OpenVgpFile(),
                _ => !string.IsNullOrWhiteSpace(VgpPathInProject),
                $"{nameof(OpenVgpFileCommand)}",
                false);
        }

        public string Technique
        {
            get;
        }

        private string VgpPathInProject
        {
            get;
        }

        public ICommand OpenVgpFileCommand
        {
            get;
        }

        private void OpenVgpFile()
        {
            var fullPath = Path.Combine(projectService.CurrentProject.FileSystemLocation, VgpPathInProject);
            try
            {
                // Any exception from Process.Start, such as one for a missing file, is caught
                // below.
                Process.Start(fullPath);
            }
            catch (Exception ex)
            {
                Log.Error($"Error trying to open file {fullPath}", ex);
                dialogService.ShowMessage("Error", "Failed to open file\n" + fullPath + "\nPlease check if the file still exists",
                    MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
            }
        }
    }
}
