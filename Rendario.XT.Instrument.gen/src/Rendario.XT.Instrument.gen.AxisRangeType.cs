/*
 * bounded is 3, the bitwise OR of leftbounded (1) and rightbounded (2).
 */
namespace Rendario.XT.Instrument.gen {

    public enum AxisRangeType {
        unbounded = 0,
        leftbounded = 1,
        rightbounded = 2,
        bounded = 3,
    }
}
