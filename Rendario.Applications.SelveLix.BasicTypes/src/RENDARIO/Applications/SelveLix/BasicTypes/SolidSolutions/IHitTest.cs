/*
 * Defines a single containment test on a float x and y point.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public interface IHitTest
    {
        bool Contains(float x, float y);
    }
}
