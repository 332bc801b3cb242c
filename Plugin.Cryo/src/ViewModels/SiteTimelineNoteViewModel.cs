/*
 * Timeline entry for a text note whose Edit action lets the user rewrite the note through a string
 * prompt.
 */
using Plugin.Cryo.Manager;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Plugin.Cryo.ViewModels
{
    public class SiteTimelineNoteViewModel : SiteTimelineItemViewModel
    {
        private readonly SiteTimelineNote item;
        private readonly IDialogService dialogService;

        public SiteTimelineNoteViewModel(SiteTimelineNote item, IDialogService dialogService) : base(item)
        {
            this.item = item;
            this.dialogService = dialogService;

            this.ActionText = "Edit";
        }

        protected override void OnAction()
        {
            // The prompt is prefilled with the current text. On OK the new value is written into
            // the model and Note is announced as changed, because Note only forwards the model's
            // value. Any other result leaves the note untouched.
            var result = this.dialogService.PromptForString("Note", "Type your note:", this.item.Note);

            if(result.Result == Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Result.OK)
            {
                this.item.Note = result.Value;
                this.OnPropertyChanged(nameof(this.Note));
            }
        }

        public string Note => this.item.Note;
    }
}
