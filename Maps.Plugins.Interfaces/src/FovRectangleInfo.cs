using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// A field of view as the microscope managers report it.
    /// </summary>
    public class FovRectangleInfo : IFovRectangle
    {
        public FovRectangleInfo(FovRectangle rectangle)
        {
            Rectangle = rectangle;
        }

        public FovRectangle Rectangle { get; }
    }
}
