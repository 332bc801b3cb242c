using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Maps.Plugins.Views
{
    /// <summary>
    /// Hosts a WinForms control inside WPF scroll viewers: a WinForms control is drawn above all
    /// WPF content, so on each scroll it is clipped to the part that lies inside every registered
    /// scroll viewer's viewport.
    /// </summary>
    public class ScrollableWindowsFormsHost : WindowsFormsHost
    {
        private readonly List<ScrollViewer> scrollViewers = new List<ScrollViewer>();

        public void RegisterScrollViewer(ScrollViewer scrollViewer)
        {
            if (!scrollViewers.Contains(scrollViewer))
            {
                scrollViewers.Add(scrollViewer);
                scrollViewer.ScrollChanged += (s, e) => UpdateClip();
            }
        }

        private void UpdateClip()
        {
            if (Child == null || !IsVisible)
            {
                return;
            }
            var visible = new Rect(0, 0, ActualWidth, ActualHeight);
            foreach (var scrollViewer in scrollViewers)
            {
                if (scrollViewer.IsAncestorOf(this))
                {
                    var viewport = scrollViewer.TransformToDescendant(this).TransformBounds(new Rect(0, 0, scrollViewer.ViewportWidth, scrollViewer.ViewportHeight));
                    visible.Intersect(viewport);
                }
            }
            Child.Region = visible.IsEmpty
                ? new System.Drawing.Region(System.Drawing.Rectangle.Empty)
                : new System.Drawing.Region(new System.Drawing.Rectangle((int)visible.X, (int)visible.Y, (int)visible.Width, (int)visible.Height));
        }
    }
}
