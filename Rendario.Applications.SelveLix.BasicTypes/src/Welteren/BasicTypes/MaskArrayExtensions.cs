namespace Welteren.BasicTypes
{
    public static class MaskArrayExtensions
    {
        /// <summary>
        /// True when every pixel of the mask is foreground (255); an empty mask counts as all foreground.
        /// </summary>
        public static bool IsEveryElementEqualTo255(this byte[,,] mask)
        {
            foreach (var b in mask)
            {
                if (b != 255)
                {
                    return false;
                }
            }

            return true;
        }
    }
}
