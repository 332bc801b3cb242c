/*
 * Base view model for one site timeline entry, exposing its creation time, a delete command and an
 * optional action command. Deleting only raises the Delete event for whoever holds the view model.
 * The action runs the virtual OnAction, which subclasses override and label through ActionText.
 * The static Create factory picks the subclass from the entry's runtime type.
 */
using Plugin.Cryo.Manager;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using System;

namespace Plugin.Cryo.ViewModels
{
    public class SiteTimelineItemViewModel : ViewModelBase
    {
        public event EventHandler Delete;

        private bool actionCommandEnabled = true;

        private string actionText = string.Empty;

        private readonly SiteTimelineItem item;

        public SiteTimelineItemViewModel(SiteTimelineItem item)
        {
            this.item = item;

            this.DeleteCommand = new MapsCommand(_ => this.OnDelete());
            // The action's can-execute reads ActionCommandEnabled, which starts true, so a plain
            // entry has an enabled action that does nothing and an empty label.
            this.ActionCommand = new MapsCommand(_ => this.OnAction(), () => this.ActionCommandEnabled);
        }

        private void OnDelete()
        {
            this.Delete?.Invoke(this, EventArgs.Empty);
        }

        public SiteTimelineItem Item => this.item;

        public DateTime TimeCreated => this.item.TimeCreated;

        protected virtual void OnAction() { }

        public IMapsCommand ActionCommand { get; }

        public bool ActionCommandEnabled
        {
            get { return this.actionCommandEnabled; }
            protected set
            {
                if (this.actionCommandEnabled != value)
                {
                    this.actionCommandEnabled = value;
                    this.OnPropertyChanged(nameof(this.ActionCommandEnabled));
                    // Tells the command's listeners that the predicate result changed, so bound
                    // controls can re-query whether the action is enabled.
                    this.ActionCommand.RaiseCanExecuteChanged();
                }
            }
        }

        public string ActionText
        {
            get { return this.actionText; }
            protected set
            {
                if (this.actionText != value)
                {
                    this.actionText = value;
                    this.OnPropertyChanged(nameof(this.ActionText));
                }
            }
        }

        public IMapsCommand DeleteCommand { get; }

        public static SiteTimelineItemViewModel Create(SiteTimelineItem item, IProject project, IDialogService dialogService)
        {
            // Notes and files get their specialised view models; any other entry type falls back
            // to this base class.
            if(item is SiteTimelineNote note)
            {
                return new SiteTimelineNoteViewModel(note, dialogService);
            }
            else if(item is SiteTimelineFile file)
            {
                return new SiteTimelineFileViewModel(file, project, dialogService);
            }
            else
            {
                return new SiteTimelineItemViewModel(item);
            }
        }
    }
}
