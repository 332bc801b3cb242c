using System;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Holds the one instrument of the process. Reading Instrument before one is set raises
    /// InstrumentRequested, so that a subscriber can create and set it.
    /// </summary>
    public static class OmpFactory
    {
        private static readonly object Lock = new object();
        private static IInstrument _instrument;

        public static event Action InstrumentRequested;

        public static bool IsInstrumentCreated => _instrument != null;

        public static IInstrument Instrument
        {
            get
            {
                if (_instrument == null)
                {
                    InstrumentRequested?.Invoke();
                }
                return _instrument ?? throw new InvalidOperationException("No instrument has been created.");
            }
        }

        public static void SetInstrument(IInstrument instrument)
        {
            lock (Lock)
            {
                _instrument = instrument;
            }
        }
    }
}
