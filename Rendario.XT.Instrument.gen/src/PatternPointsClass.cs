/*
 * Wraps a COM collection of X,Y points that supports adding and removing single points, reading
 * and writing Y by point ID, and querying axis limits. AddPoints and AlterPoints handle many
 * points in one call. Changes are reported through the events interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("535BD6AB-B36E-4D9B-9199-75D460D57AC8"), ComImport, ClassInterface((short) 0), ComSourceInterfaces("Rendario.XT.Instrument.gen.IPatternPointsEvents\0\0")]
    public partial class PatternPointsClass : IPatternPoints, PatternPoints, IPatternPointsEvents_Event
    {
        /// <summary>
        /// Each point is added as an X and a Y double in one call.
        /// </summary>
        [DispId(1)]
        public virtual extern void Add([In] double PositionX, [In] double PositionY);
        [DispId(2)]
        public virtual extern void Remove([In] int ID);
        /// <summary>
        /// The getter and setter share DispId 5 and are marked SpecialName, so they form one
        /// indexed property keyed by point ID.
        /// </summary>
        [DispId(5), SpecialName]
        public virtual extern double get_PositionY([In] int ID);
        [SpecialName, DispId(5)]
        public virtual extern void set_PositionY([In] int ID, [In] double PositionY);
        /// <summary>
        /// The minimum and maximum come back through out parameters, not a return value.
        /// </summary>
        [DispId(6)]
        public virtual extern void PositionXLimits(out double minimum, out double maximum);
        [DispId(7)]
        public virtual extern void PositionYLimits(out double minimum, out double maximum);
        /// <summary>
        /// Each object is marshaled as a VARIANT that carries an array of X or Y values.
        /// </summary>
        [DispId(8)]
        public virtual extern void AddPoints([MarshalAs(UnmanagedType.Struct), In] object SafeArrayOfPositionX, [MarshalAs(UnmanagedType.Struct), In] object SafeArrayOfPositionY);
        /// <summary>
        /// Takes the same two VARIANT arrays as AddPoints but changes existing points.
        /// </summary>
        [DispId(9)]
        public virtual extern void AlterPoints([In, MarshalAs(UnmanagedType.Struct)] object SafeArrayOfPositionX, [MarshalAs(UnmanagedType.Struct), In] object SafeArrayOfPositionY);
    }
}
