namespace Rendario.Applications.SelveLix.BasicTypes
{
    public partial class HistogramSnapshot
    {
        /// <summary>
        /// The range runs from the first to the last bin label, e.g. 0 to 255 for 256 labels.
        /// </summary>
        private void GetBounds(float[] x)
        {
            _minValue = x[0];
            _maxValue = x[x.Length - 1];
        }
    }
}
