/*
 * Holds one pixel's X and Y coordinates together with its intensity Value; the constructor sets
 * all three, and each can be changed afterwards.
 */
using Rendario.Applications.SelveLix.Utils;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.ArrayHelpers;
using System.Runtime.CompilerServices;
//EXCLUDESFROMCODECOVERAGE

namespace ImageProcessing
{
    /// <summary>
    /// Used for sorting pixels by their intensity
    /// </summary>
    public class HelperPixel
    {
        #region Properties
        public int X { get; set; }

        public int Y { get; set; }

        public int Value { get;  set; }
        #endregion

        #region Constructor
        public HelperPixel(int X, int Y, int Value)
        {
            this.X = X;
            this.Y = Y;
            this.Value = Value;
        }
        #endregion
    }
}
