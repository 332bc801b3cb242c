namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IEdxStopCriterion
    {
    }
}

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>An EDX acquisition that stops after the given real time, in seconds.</summary>
    public class EdxRealTimeCriterion : IEdxStopCriterion
    {
        public double RealTime { get; set; }
    }

    /// <summary>An EDX acquisition that stops after the given live time, in seconds.</summary>
    public class EdxLiveTimeCriterion : IEdxStopCriterion
    {
        public double LiveTime { get; set; }
    }
}
