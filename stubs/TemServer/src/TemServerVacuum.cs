// Stand-in for the TEM instrument server's vacuum system (RenleFen IVacuum2): the column valves
// open only while the vacuum is ready, and every change is reported through its events.
using System;
using RenleFen;

namespace TemServer
{
    public class TemServerVacuum : IVacuum2, IVacuum2Events_Event
    {
        private readonly TemServerState state;

        public TemServerVacuum(TemServerState state)
        {
            this.state = state;
        }

        public event IVacuum2Events_StateChangedEventHandler StateChanged;
        public event IVacuum2Events_ColumnValvesStateChangedEventHandler ColumnValvesStateChanged;
        public event IVacuum2Events_VacuumErrorOccurredEventHandler VacuumErrorOccurred;

        public enVacuumState State => state.VacuumState;

        public enColumnValvesState ColumnValvesState => state.ColumnValvesState;

        public void Evacuate() => SetState(enVacuumState.vacuumStateReady);

        public void OpenColumnValves()
        {
            if (state.VacuumState != enVacuumState.vacuumStateReady)
            {
                var message = "The column valves cannot be opened: the vacuum is not ready.";
                VacuumErrorOccurred?.Invoke(default(enVacuumErrorType), message);
                throw new InvalidOperationException(message);
            }
            SetValves(enColumnValvesState.allOpen);
        }

        public void CloseColumnValves() => SetValves(enColumnValvesState.eAllClosed);

        public coHolderInsertionCycle HolderInsertionCycle => null;
        public object BufferCycle => null;
        public IGaugeCollection Gauges => null;
        public object[] ChamberCollection => new object[0];
        public object ColdTrapDewar => null;

        private void SetState(enVacuumState value)
        {
            state.VacuumState = value;
            StateChanged?.Invoke(value);
        }

        private void SetValves(enColumnValvesState value)
        {
            state.ColumnValvesState = value;
            ColumnValvesStateChanged?.Invoke(value);
        }
    }
}
