using System.Windows.Media;
using Rendario.Common.Types;

namespace Rendario.Applications.Common.Omp.Interface.HelperClasses
{
    /// <summary>
    /// A transformation matrix from pixels to physical units.
    /// </summary>
    public struct PhysicalTransformation
    {
        public PhysicalTransformation(Matrix matrix, Unit unit)
        {
            Matrix = matrix;
            Unit = unit;
        }

        public Matrix Matrix { get; }

        public Unit Unit { get; }
    }
}
