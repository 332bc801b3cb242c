/*
 * Shows the current render elements as one comma-separated string and edits them through a modal
 * element-selection dialog. SelectElementsCommand opens the dialog seeded with the stored list and
 * writes the dialog's selection back only when it closes with Ok. UpdateUI re-announces the text
 * and the command's availability after the parameters change.
 */
using System.Linq;
using Maps.Mineralogy.Plugin.Controls.ElementsTable;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.ViewModels;
using System.Windows;
using Maps.Mineralogy.Plugin.Common;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.RenderElements
{
    public class RenderElementsViewModel : BaseAcquisitonParameterViewModel
    {
        private readonly IDialogFactoryService dialogFactoryService;

        public string RenderElements
        {
            get
            {
                if (this.CurrentMineralogyTileSetParameters == null)
                    return string.Empty;

                return GetFlattenedElementList(this.CurrentMineralogyTileSetParameters.ProcessingParameters.RenderElements);
            }
            
        }

        public IMapsCommand SelectElementsCommand { get; }

        public RenderElementsViewModel(IDialogFactoryService dialogFactoryService)
        {
            this.dialogFactoryService = dialogFactoryService;

            SelectElementsCommand = new MapsCommand(_ => SelectElements(), nameof(SelectElementsCommand), false);
            
        }

        public override void UpdateUI()
        {
            this.OnPropertyChanged(nameof(this.RenderElements));
            // Lets bound controls re-query whether SelectElementsCommand can run.
            SelectElementsCommand.RaiseCanExecuteChanged();
        }

        private void SelectElements()
        {
            // Requires CurrentMineralogyTileSetParameters to be set, since it is dereferenced
            // without a check here and again after the dialog closes.
            var viewModel = new SelectElementsViewModel()
            {
                SelectedElements = CurrentMineralogyTileSetParameters.ProcessingParameters.RenderElements
            };

            IMessageBoxDialogViewModel<SelectElementsViewModel> dialog = dialogFactoryService.CreateCustomContentDialog<SelectElementsViewModel>("Select Elements", viewModel);
            dialog.AddCustomButton("OK", dialog.OkCommand, true, false, true, "Selects elements", "MapsUIMapsUIIdentifiersDialogOkButton");
            dialog.AddCustomButton("Cancel", dialog.CancelCommand, false, true, true, "Cancel elements selection", "MapsUIMapsUIIdentifiersDialogCancelButton");
            dialog.ShowDialog();
            
            // Any result other than Ok leaves this method without assigning the list or raising a
            // notification.
            if (dialog.Result == Result.Ok)
            {
                CurrentMineralogyTileSetParameters.ProcessingParameters.RenderElements = viewModel.SelectedElements;
                OnPropertyChanged(nameof(RenderElements));
            }
        }

        private string GetFlattenedElementList(System.Collections.Generic.List<Maps.Mineralogy.Plugin.Common.Element> elementsList)
        {
            // Builds the text by appending each element, plus a separator unless the element
            // equals the last one; e.g. Fe, Si, O gives "Fe, Si, O", and an empty list gives an
            // empty string.
            string renderElements = "";
            foreach (var element in elementsList)
            {
                renderElements += $"{element}";
                if (elementsList.Last() != element)
                    renderElements += ", ";
            }
            return renderElements;
        }

        protected override void Validate(string propertyName)
        {
        }
    }
}
