using Plugin.Cryo.ViewModels;
using System.Windows;
using System.Windows.Controls;

namespace Plugin.Cryo.Views
{
    /// <summary>
    /// Picks the note or file template by the item's runtime type and uses the default template for
    /// anything else.
    /// </summary>
    public class TimelineItemTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {   
            // FindResource searches upward from the container's resources and throws if a key is
            // absent. The note test runs before the file test, so a type matching both gets the
            // note template.
            var element = container as FrameworkElement;
            if (item is SiteTimelineNoteViewModel)
                return element.FindResource("NoteDataTemplate") as DataTemplate;

            if (item is SiteTimelineFileViewModel)
                return element.FindResource("FileDataTemplate") as DataTemplate;

            return element.FindResource("DefaultDataTemplate") as DataTemplate;
        }
    }
}
