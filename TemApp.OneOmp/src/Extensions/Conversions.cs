/*
 * Converts between COM value types (Size2DInt, RectangleInt, CoordinateFloat, RangeInt,
 * RangeFloat) and the application's own size, point, vector and range types. Conversions from COM
 * read fields inside ReleaseCOMInstance and pass on the releaseCOMInstance flag, which defaults to
 * true. Conversions to COM build a new *Class instance inside ToDisposableCOMInstance and return
 * it wrapped in IDisposable, so the caller holds the instance and disposes it after the COM call.
 * Most pairs mirror each other field for field.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen;
using Rendario.Types;
using System;
using System.Drawing;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.Extensions
{
    public static class Conversions
    {
        /// <summary>
        /// Width becomes the first Resolution argument and height the second; ToSize2DInt below
        /// maps X and Y back into width and height.
        /// </summary>
        public static IResolution ToResolution(this Size2DInt size, bool releaseCOMInstance = true) => 
            size.ReleaseCOMInstance(comInstance => new Resolution(comInstance.width, comInstance.height), releaseCOMInstance);
       
        public static IDisposable<Size2DInt> ToSize2DInt(this IResolution resolution) =>
            resolution.ToDisposableCOMInstance(source =>
            {
                Size2DInt result = new Size2DIntClass();
                result.width = source.X;
                result.height = source.Y;
                return result;
            });

        public static Size ToSize(this Size2DInt size, bool releaseCOMInstance = true) =>
            size.ReleaseCOMInstance(comInstance => new Size { Width = comInstance.width, Height = comInstance.height }, releaseCOMInstance);

        public static IDisposable<Size2DInt> ToSize2DInt(this Size size) =>
            size.ToDisposableCOMInstance(source =>
            {
                Size2DInt result = new Size2DIntClass();
                result.width = source.Width;
                result.height = source.Height;
                return result;
            });

        /// <summary>
        /// Width and height come from edge differences: left 10, top 20, right 110, bottom 70 gives
        /// Rectangle(10, 20, 100, 50).
        /// </summary>
        public static Rectangle ToRectangle(this RectangleInt rectangle, bool releaseCOMInstance = true) =>
            rectangle.ReleaseCOMInstance(comInstance => new Rectangle(comInstance.left, comInstance.top, comInstance.right - comInstance.left, comInstance.bottom - comInstance.top), releaseCOMInstance);            

        /// <summary>
        /// A System.Drawing Rectangle's Right and Bottom are X + Width and Y + Height. So
        /// Rectangle(10, 20, 100, 50) yields right 110 and bottom 70, which reverses ToRectangle.
        /// </summary>
        public static IDisposable<RectangleInt> ToRectangleInt(this Rectangle rectangle) =>
            rectangle.ToDisposableCOMInstance(source =>
            {
                RectangleInt result = new RectangleIntClass();
                result.left = rectangle.Left;
                result.top = rectangle.Top;
                result.bottom = rectangle.Bottom;
                result.right = rectangle.Right;
                return result;
            });

        public static PointD ToPointD(this ICoordinateFloat coordinate, bool releaseCOMInstance = true) =>
            coordinate.ReleaseCOMInstance(comInstance => new PointD(comInstance.x, comInstance.y), releaseCOMInstance);

        public static Vector ToVector(this ICoordinateFloat coordinate, bool releaseCOMInstance = true) =>
            coordinate.ReleaseCOMInstance(comInstance => new Vector(comInstance.x, comInstance.y), releaseCOMInstance);

        public static Vector ToVector(this Size2DFloat size, bool releaseCOMInstance = true) =>
            size.ReleaseCOMInstance(comInstance => new Vector(comInstance.width, comInstance.height), releaseCOMInstance);

        public static Vector ToTNUVector(this ICoordinateFloat coordinate, bool releaseCOMInstance = true) =>
            coordinate.ReleaseCOMInstance(comInstance => new Vector(coordinate.x, coordinate.y), releaseCOMInstance);

        /// <summary>
        /// The coordinates are cast to float, so values beyond float precision are rounded.
        /// </summary>
        public static SizeF ToSizeF(this ICoordinateFloat coordinate, bool releaseCOMInstance = true) =>
            coordinate.ReleaseCOMInstance(comInstance => new SizeF((float)coordinate.x, (float)coordinate.y), releaseCOMInstance);

        public static IDisposable<CoordinateFloat> ToCoordinateFloat(this IVector vector) =>
            vector.ToDisposableCOMInstance(source => new CoordinateFloatClass { x = source.X, y = source.Y });

        public static IDisposable<CoordinateFloat> ToCoordinateFloat(this Vector vector) =>
            vector.ToDisposableCOMInstance(source => new CoordinateFloatClass { x = source.X, y = source.Y });

        /// <summary>
        /// Width goes to x and Height to y, matching ToVector(Size2DFloat) in the other direction.
        /// </summary>
        public static IDisposable<CoordinateFloat> ToCoordinateFloat(this SizeF sizeF) =>
            sizeF.ToDisposableCOMInstance(source => new CoordinateFloatClass { x = source.Width, y = source.Height });

        public static IDisposable<CoordinateFloat> ToCoordinateFloat(this PointD pointD) =>
            pointD.ToDisposableCOMInstance(source => new CoordinateFloatClass { x = source.X, y = source.Y });

        /// <summary>
        /// begin and end are copied as they are; no ordering between them is enforced here.
        /// </summary>
        public static RangeData<int> ToRangeData(this RangeInt range, bool releaseCOMInstance = true) =>
            range.ReleaseCOMInstance(comInstance => new RangeData<int>(comInstance.begin, comInstance.end), releaseCOMInstance);

        public static RangeData<double> ToRangeData(this RangeFloat range, bool releaseCOMInstance = true) =>
            range.ReleaseCOMInstance(comInstance => new RangeData<double>(comInstance.begin, comInstance.end), releaseCOMInstance);
    }
}
