namespace ImageProcessing
{
    /// <summary>
    /// Resetting the work arrays of the crack search.
    /// </summary>
    internal static class ArrayFillExtensions
    {
        public static T[,] Fill<T>(this T[,] array, T with)
        {
            for (int i = 0; i < array.GetLength(0); i++)
                for (int j = 0; j < array.GetLength(1); j++)
                    array[i, j] = with;
            return array;
        }

        public static void FillWithZeros(this int[] array)
        {
            System.Array.Clear(array, 0, array.Length);
        }
    }
}
