using System;
using System.Linq;
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Types;
using Length = Rendario.Applications.Perseus.Base.Types.Length;

namespace Rendario.Applications.Perseus.Base.Interfaces
{
    /// <summary>
    /// A view model that can ask its window to close: setting IsClosing raises Closing.
    /// </summary>
    public interface IClosing
    {
        bool IsClosing { get; }

        event EventHandler Closing;
    }
}

namespace Rendario.Applications.Perseus.Base.Interfaces.Extensions
{
    /// <summary>
    /// Builds fields of view from points and sizes with units.
    /// </summary>
    public static class FovRectangleFactory
    {
        public static FovRectangle Create(PointLength location, SizeLength size)
        {
            return new FovRectangle(Length.FromMeters(location.XMeters), Length.FromMeters(location.YMeters), Length.FromMeters(size.WidthMeters), Length.FromMeters(size.HeightMeters));
        }

        /// <summary>
        /// The smallest upright rectangle holding all points.
        /// </summary>
        public static FovRectangle Create(params PointLength[] points)
        {
            if (points.Length == 0)
            {
                return null;
            }
            double left = points.Min(p => p.XMeters), right = points.Max(p => p.XMeters);
            double top = points.Min(p => p.YMeters), bottom = points.Max(p => p.YMeters);
            return new FovRectangle(Length.FromMeters(left), Length.FromMeters(top), Length.FromMeters(right - left), Length.FromMeters(bottom - top));
        }
    }
}
