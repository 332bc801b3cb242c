/*
 * Turns mouse events on the timeline data grid into actions on the SiteViewModel in the
 * DataContext. A click walks up from the clicked element to its DataGridRow, and that row's
 * container index picks the matching entry in TimelineItems. This assumes the grid shows the items
 * in the same order as TimelineItems. Button-down selects that item, and a double-click runs the
 * selected item's command.
 */
using Maps.Plugins.Views;
using Plugin.Cryo.ViewModels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Interaction logic for TimelineControl.xaml
    /// </summary>
    public partial class TimelineControl : UserControlBase
    {

        public TimelineControl()
        {
            InitializeComponent();
        }

        private void UUIDataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var data = DataContext as SiteViewModel;
            if (data != null)
            {
                if (data.SelectedTimelineItem != null)
                    if (data.SelectedTimelineItem.ActionCommand != null)
                    {
                        if (data.SelectedTimelineItem.ActionCommand.CanExecute(null))
                        {
                            data.SelectedTimelineItem.ActionCommand.Execute(null);
                            // Selection is cleared only after the command runs. A command that
                            // cannot execute leaves the item selected.
                            data.SelectedTimelineItem = null;
                        }
                    }

            }
        }

    
        private void UUIDataGrid_MouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Clicks outside any row leave the current selection unchanged.
            var item = GetClickedTimelineItem(e);
            if (item != null)
            {
                var vm = this.DataContext as SiteViewModel;
                if (vm != null)
                    vm.SelectedTimelineItem = item;
            }
        }


        private void UUIDataGrid_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var item = GetClickedTimelineItem(e);
            
            // A right-button release away from any timeline item is marked handled, so it goes no
            // further along the event route.
            if (item == null)
            {
                e.Handled = true;
            }
        }


        private SiteTimelineItemViewModel GetClickedTimelineItem(MouseButtonEventArgs e)
        {
            var row = GetClickedRow(e);
            if (row == null)
                return null;

            var index = FindRowIndex(row);

            var vm = this.DataContext as SiteViewModel;
            if (vm == null)
                return null;

            // IndexFromContainer gives -1 for a row it did not generate, and a stale index may
            // exceed the list, so both cases return null.
            if (index < 0 || index >= vm.TimelineItems.Count)
                return null;

            return (SiteTimelineItemViewModel)vm.TimelineItems[index];
        }

        private DataGridRow GetClickedRow(MouseButtonEventArgs e) {
            DependencyObject posVal = e.OriginalSource as DependencyObject;
            // Clicks land on inner elements such as text or borders, so the walk climbs the visual
            // tree until it meets a row. Clicks on headers or empty space reach the root and give
            // null.
            while (posVal != null && !(posVal is DataGridRow))
            {
                posVal = VisualTreeHelper.GetParent(posVal);
            }

            if (posVal == null)
                return null;

            return posVal as DataGridRow;
        }

        private int FindRowIndex(DataGridRow row) {
            var dataGrid = ItemsControl.ItemsControlFromItemContainer(row) as DataGrid;
            return dataGrid.ItemContainerGenerator.IndexFromContainer(row);
        }
    }
}
