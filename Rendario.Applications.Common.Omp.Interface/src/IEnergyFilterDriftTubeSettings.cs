/*
 * Declares one drift tube setting of an energy filter, and gives a plain implementation. The
 * implementation fixes the source object, name and range bounds at construction and leaves only
 * Value settable.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// One drift tube setting of the energy filter: its value within a range.
    /// </summary>
    public interface IEnergyFilterDriftTubeSettings
    {
        object IOMSource { get; }
        string Name { get; }
        double RangeMin { get; }
        double RangeMax { get; }
        double Value { get; set; }
    }

    public class EnergyFilterDriftTubeSettings : IEnergyFilterDriftTubeSettings
    {
        /// <summary>
        /// Nothing here checks that value lies between rangeMin and rangeMax. The constructor and
        /// the Value setter store what they are given.
        /// </summary>
        public EnergyFilterDriftTubeSettings(object iomSource, string name, double rangeMin, double rangeMax, double value)
        {
            IOMSource = iomSource;
            Name = name;
            RangeMin = rangeMin;
            RangeMax = rangeMax;
            Value = value;
        }

        public object IOMSource { get; }
        public string Name { get; }
        public double RangeMin { get; }
        public double RangeMax { get; }
        public double Value { get; set; }
    }
}
