/*
 * Copies an IArray2D cell by cell through its indexer into a new rectangular array indexed [width,
 * height].
 */
using System;

namespace Welteren.Utils.Common.QSUtils
{
    public static class IArray2DExtensions
    {
        #region Array Conversions
        public static T[,] ToArray2D<T>(this IArray2D<T> self)
        {
            var temp = new T[self.Width, self.Height];

            for (var w = 0; w < self.Width; w++)
            for (var h = 0; h < self.Height; h++)
                temp[w, h] = self[w, h];

            return temp;
        }
        #endregion
    }
}
