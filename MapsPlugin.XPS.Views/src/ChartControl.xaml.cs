/*
 * Hosts a Windows Forms chart inside a WPF control, loads its definition from the file named by
 * ChartPath and, unless UseOriginalColors is true, recolors it for the current theme. The Loaded
 * handler and the change callbacks of both dependency properties all lead to ReloadChart. The
 * callbacks do nothing until isLoaded has been set by Loaded, which then performs any reload they
 * skipped. ReloadChart starts from a fresh load every time, because the color conversion is
 * one-way and running it over an already converted chart would shift the colors a second time.
 * Recoloring sends most chart, axis, annotation, legend, title, series and point colors through
 * ConvertColor, which swaps pure white and pure black for the theme colors and brightens the rest
 * with ImproveLightness.
 */
namespace MapsPlugin.XPS.Views
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using MapsPlugin.XPS.Manager;
    using Maps.Plugins.Interfaces.Services;
    using Maps.Common.Services;
    using UnifiedUI.Theme.Palettes;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class ChartControl : UserControl
    {
        /// <summary>
        /// Defaults to null, so a new control loads nothing until a path is set.
        /// </summary>
        public static readonly DependencyProperty ChartPathProperty = DependencyProperty.Register("ChartPath", typeof(string), typeof(ChartControl), new PropertyMetadata(null, ChartPathCallback));
        /// <summary>
        /// Defaults to true, so the chart keeps the colors stored in its file unless this is
        /// switched off.
        /// </summary>
        public static readonly DependencyProperty UseOriginalColorsProperty = DependencyProperty.Register("UseOriginalColors", typeof(bool), typeof(ChartControl), new PropertyMetadata(true, UseOriginalColorsCallback));

        /// <summary>
        /// Set by the Loaded handler and never cleared in this class; until it is set, both
        /// property callbacks skip ReloadChart.
        /// </summary>
        private bool isLoaded;

        /// <summary>
        /// Resolved from MapsServices on every access rather than cached in a field.
        /// </summary>
        private IConfigurationProvider ConfigurationProvider
        {
            get
            {
                return MapsServices.GetService<IConfigurationProvider>();
            }
        }

        public ChartControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets isLoaded first so that property changes from now on reload the chart, then performs
        /// the reload the callbacks may have skipped. Last, it sizes theChart to theHost's current
        /// size, and the int casts truncate fractional widths and heights.
        /// </summary>
        private void ChartControl_Loaded(object sender, RoutedEventArgs e)
        {
            isLoaded = true;

            // Every ScrollViewer ancestor of theHost is passed to it, nearest first.
            foreach (var scrollViewer in FindParentsOfType<ScrollViewer>(theHost))
            {
                theHost.RegisterScrollViewer(scrollViewer);
            }

            // With no path the chart is left untouched; the empty-chart branch in ReloadChart is
            // only reached when a path is later cleared.
            if (!String.IsNullOrEmpty(ChartPath))
                ReloadChart();

            theChart.Size = new System.Drawing.Size((int)theHost.ActualWidth, (int)theHost.ActualHeight);
        }

        /// <summary>
        /// Walks up the visual tree from the child's parent to the root and collects each ancestor
        /// of type T, nearest first. The child itself is never included, and an element with no
        /// parent yields an empty list.
        /// </summary>
        private static IList<T> FindParentsOfType<T>(DependencyObject child) where T : DependencyObject
        {
            var parents = new List<T>();
            DependencyObject parent = child;

            do
            {
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);

                // The type test fails on the final null parent, so the value that ends the loop is
                // never added.
                if (parent is T parentOfType)
                {
                    parents.Add(parentOfType);
                }
            } while (parent != null);

            return parents;
        }

        public string ChartPath
        {
            get { return (string)GetValue(ChartPathProperty); }
            set { SetValue(ChartPathProperty, value); }
        }

        /// <summary>
        /// Changes made before the first Loaded are ignored here, because ChartControl_Loaded reads
        /// the current path itself.
        /// </summary>
        public static void ChartPathCallback(DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var self = (ChartControl)d;

            if (self.isLoaded)
                self.ReloadChart();
        }

        public bool UseOriginalColors
        {
            get { return (bool)GetValue(UseOriginalColorsProperty); }
            set { SetValue(UseOriginalColorsProperty, value); }
        }

        /// <summary>
        /// Switching this back to true reloads the file, so the colors stored in it return
        /// unmodified.
        /// </summary>
        public static void UseOriginalColorsCallback(DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            var self = (ChartControl)d;

            if (self.isLoaded)
                self.ReloadChart();
        }

        /// <summary>
        /// The load at the start replaces any colors converted by an earlier call, which keeps the
        /// lightness change from compounding. With a minimum lightness of 0.5, navy (0,0,128)
        /// becomes (0,0,191) after one pass, whereas a second pass over that result would push it
        /// to (0,0,222).
        /// </summary>
        private void ReloadChart()
        {
            // A null or empty path loads a minimal empty chart definition from ASCII bytes in
            // memory instead of reading a file.
            if (string.IsNullOrEmpty(ChartPath))
            {
                theChart.Serializer.Load(new MemoryStream(UTF8Encoding.ASCII.GetBytes("<Chart></Chart>")));
            }
            else
            {
                // A missing or unreadable file is only logged; the method then goes on and
                // recolors whatever state the chart is in.
                try
                {
                    theChart.Serializer.Load(ChartPath);
                }
                catch (Exception ex)
                {
                    Log.Error("Cannot read chart from path: " + ChartPath, ex);
                }
            }
            var xpsSettings = ConfigurationProvider.GetSettings<XpsSettings>(PluginGuidHolder.Guid);
            // With original colors requested, the chart stays exactly as loaded.
            if (UseOriginalColors)
            {
                return;
            }

            // The "as Color?" cast gives null both when the key is not found and when the resource
            // is something other than a Color, such as a brush. In either case the dark gray and
            // white fallbacks below are used.
            var backColorNullable = this.TryFindResource(XpsSettings.ChartBackgroundColor) as System.Windows.Media.Color?;
            var foreColorNullable = this.TryFindResource(UnifiedUIColors.ForegroundColor) as System.Windows.Media.Color?;

            var backColor = backColorNullable.HasValue ? Convert(backColorNullable.Value) : System.Drawing.Color.DarkGray;
            var foreColor = foreColorNullable.HasValue ? Convert(foreColorNullable.Value) : System.Drawing.Color.White;

            // ConvertColor keeps each color's alpha when it swaps pure white for the theme
            // background and pure black for the theme foreground.
            theChart.BackColor = ConvertColor(theChart.BackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            theChart.BorderColor = ConvertColor(theChart.BorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            theChart.BackSecondaryColor = ConvertColor(theChart.BackSecondaryColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            theChart.ForeColor = ConvertColor(theChart.ForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);

            // The converted palette is built as a new list and assigned back as a new array.
            var customColors = new List<System.Drawing.Color>();
            foreach (var customColor in theChart.PaletteCustomColors)
            {
                customColors.Add(ConvertColor(customColor, backColor, foreColor, XpsSettings.ChartMinLightness));
            }
            theChart.PaletteCustomColors = customColors.ToArray();

            foreach (ChartArea chartArea in theChart.ChartAreas)
            {
                // Chart area backgrounds take the theme background directly rather than going
                // through ConvertColor, so even a colored area background is replaced. Legend
                // backgrounds are handled the same way below.
                chartArea.BackColor = backColor;

                foreach (var axis in chartArea.Axes)
                {
                    axis.TitleForeColor = ConvertColor(axis.TitleForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    axis.LineColor = ConvertColor(axis.LineColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    axis.MajorTickMark.LineColor = ConvertColor(axis.MajorTickMark.LineColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    axis.MinorTickMark.LineColor = ConvertColor(axis.MinorTickMark.LineColor, backColor, foreColor, XpsSettings.ChartMinLightness);

                    axis.LabelStyle.ForeColor = ConvertColor(axis.LabelStyle.ForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                }
            }

            foreach (var annotation in theChart.Annotations)
            {
                annotation.BackColor = ConvertColor(annotation.BackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                annotation.BackSecondaryColor = ConvertColor(annotation.BackSecondaryColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                annotation.ForeColor = ConvertColor(annotation.ForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                annotation.ShadowColor = ConvertColor(annotation.ShadowColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                annotation.LineColor = ConvertColor(annotation.LineColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            }

            foreach (var legend in theChart.Legends)
            {
                legend.ForeColor = ConvertColor(legend.ForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                legend.ShadowColor = ConvertColor(legend.ShadowColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                legend.BackColor = backColor;
                legend.BackSecondaryColor = ConvertColor(legend.BackSecondaryColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                legend.BorderColor = ConvertColor(legend.BorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                legend.TitleBackColor = ConvertColor(legend.TitleBackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                legend.TitleForeColor = ConvertColor(legend.TitleForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            }

            foreach (var title in theChart.Titles)
            {
                title.ForeColor = ConvertColor(title.ForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                title.ShadowColor = ConvertColor(title.ShadowColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                title.BackColor = ConvertColor(title.BackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                title.BackSecondaryColor = ConvertColor(title.BackSecondaryColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                title.BorderColor = ConvertColor(title.BorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);
            }

            // Label, fill and border colors go through the same conversion, first for each series
            // and then for each of its points.
            foreach (var series in theChart.Series)
            {
                series.LabelBackColor = ConvertColor(series.LabelBackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                series.LabelBorderColor = ConvertColor(series.LabelBorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                series.LabelForeColor = ConvertColor(series.LabelForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                series.Color = ConvertColor(series.Color, backColor, foreColor, XpsSettings.ChartMinLightness);
                series.BorderColor = ConvertColor(series.BorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);

                foreach (var dataPoint in series.Points)
                {
                    dataPoint.LabelBackColor = ConvertColor(dataPoint.LabelBackColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    dataPoint.LabelBorderColor = ConvertColor(dataPoint.LabelBorderColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    dataPoint.LabelForeColor = ConvertColor(dataPoint.LabelForeColor, backColor, foreColor, XpsSettings.ChartMinLightness);
                    dataPoint.Color = ConvertColor(dataPoint.Color, backColor, foreColor, XpsSettings.ChartMinLightness);
                    // Runs once per point, so each point of an Area series takes the series border
                    // colour that was already converted above.
                    if (series.ChartType == SeriesChartType.Area)
                    {
                        // if it is Area (e.g. difference between the envelope and the obtained spectrum), its Point's BorderColor takes the value of series.BorderColor
                        // so need to contrast the border color
                        dataPoint.BorderColor = series.BorderColor;
                    }
                }
            }
        }

        /// <summary>
        /// Empty and fully transparent colors come back unchanged. Otherwise, pure white at any
        /// alpha becomes backColor and pure black becomes foreColor, both with the original alpha;
        /// for example, (128,255,255,255) becomes the theme background at alpha 128. Every other
        /// color, including near-white such as (255,254,255,255), is passed to ImproveLightness.
        /// </summary>
        private System.Drawing.Color ConvertColor(System.Drawing.Color color, System.Drawing.Color backColor, System.Drawing.Color foreColor, double minLightness)
        {
            if (color.IsEmpty) { return color; }
            if (color.A == 0) { return color; }

            if (color.R == 255 && color.G == 255 && color.B == 255)
                return System.Drawing.Color.FromArgb(color.A, backColor);
            else if (color.R == 0 && color.G == 0 && color.B == 0)
                return System.Drawing.Color.FromArgb(color.A, foreColor);

            return ImproveLightness(color, minLightness);
        }

        /// <summary>
        /// Copies the alpha, red, green and blue bytes one for one.
        /// </summary>
        private System.Drawing.Color Convert(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Raises the strongest channel from max to targetMax and stretches the other channels
        /// linearly, so the weakest channel stays at min and the order of the channels is kept. For
        /// minLightness between 0 and 1, targetMax lies between max and 1, so every channel stays
        /// within byte range.
        /// </summary>
        private System.Drawing.Color ImproveLightness(System.Drawing.Color color, double minLightness)
        {
            if (color.IsEmpty) { return color; }

            double r = color.R / 255.0;
            double g = color.G / 255.0;
            double b = color.B / 255.0;

            double max = Math.Max(r, g);
            max = Math.Max(max, b);

            double min = Math.Min(r, g);
            min = Math.Min(min, b);

            // With minLightness 0.5 and navy (0,0,128), max is about 0.502 and min is 0, so
            // targetMax is about 0.751.
            double targetMax = minLightness + max * (1.0 - minLightness);

            // Grays, where max equals min, skip the stretch, which also avoids dividing by zero.
            if (max > min)
            {
                r = min + (r - min) * (targetMax - min) / (max - min);
                g = min + (g - min) * (targetMax - min) / (max - min);
                b = min + (b - min) * (targetMax - min) / (max - min);
            }

            // The channels are truncated rather than rounded, so navy's blue of about 191.5
            // becomes 191.
            return System.Drawing.Color.FromArgb(color.A, (int)(255.0 * r), (int)(255.0 * g), (int)(255.0 * b));            
        }

        private System.Drawing.Color InvertLightness(System.Drawing.Color color)
        {
            if (color.IsEmpty) { return color; }

            double r = color.R / 255.0;
            double g = color.G / 255.0;
            double b = color.B / 255.0;

            double h, s, l;
            RGB2HSL(r, g, b, out h, out s, out l);

            l = 1.0 - l;

            HSL2RGB(h, s, l, out r, out g, out b);

            return System.Drawing.Color.FromArgb(color.A, (int)(255.0 * r), (int)(255.0 * g), (int)(255.0 * b));
        }

        private void HSL2RGB(double h, double s, double l, out double r, out double g, out double b)
        {
            r = l;   // default to gray
            g = l;
            b = l;
            double v = (l <= 0.5) ? (l * (1.0 + s)) : (l + s - l * s);
            double m;
            double sv;
            if (v > 0)
            {
                m = l + l - v;
                sv = (v - m) / v;
                h *= 6.0;
                int sextant = (int)h;
                double fract = h - sextant;
                double vsf = v * sv * fract;
                double mid1 = m + vsf;
                double mid2 = v - vsf;

                switch (sextant)
                {
                    case 0:
                        r = v;
                        g = mid1;
                        b = m;
                        break;
                    case 1:
                        r = mid2;
                        g = v;
                        b = m;
                        break;
                    case 2:
                        r = m;
                        g = v;
                        b = mid1;
                        break;
                    case 3:
                        r = m;
                        g = mid2;
                        b = v;
                        break;
                    case 4:
                        r = mid1;
                        g = m;
                        b = v;
                        break;
                    case 5:
                        r = v;
                        g = m;
                        b = mid2;
                        break;
                }
            }
        }

        private void RGB2HSL(double r, double g, double b, out double h, out double s, out double l)
        {
            h = 0;
            s = 0;
            l = 0;

            double max = Math.Max(r, g);
            max = Math.Max(max, b);
            double min = Math.Min(r,g);
            min = Math.Min(min,b);

            l = (min + max) / 2.0;
            if (l <= 0)
                return;
            double delta = max - min;
            s = delta;
            if (s > 0)
                s /= (l <= 0.5) ? (max + min) : (2.0 - max - min);
            else
                return;
            double rs, gs, bs;
            rs = (max - r) / delta;
            gs = (max - g) / delta;
            bs = (max - b) / delta;
            if (r == max)
                h = g == min ? 5.0 + bs : 1.0 - gs;
            else if (g == max)
                h = b == min ? 1.0 + rs : 3.0 - bs;
            else
                h = r == min ? 3.0 + gs : 5.0 - rs;

            h /= 6.0;   
        }
    }
}
