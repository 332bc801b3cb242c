// Stand-in for the TEM instrument server's field emission gun (IomGunRCW ISource with its
// alignments and events): the high tension is switched on and off and set within its range,
// and every change is reported through the events.
using System;
using IomGunRCW;

namespace TemServer
{
    /// <summary>
    /// Reads and writes the high tension and its on/off state in the shared server state.
    /// SetHighVoltageAsync sets the value at once and raises HighVoltageChanged; it throws
    /// ArgumentOutOfRangeException outside 60–300 kV. Measured values are the set voltage and a
    /// fixed current while on, and zero while off.
    /// </summary>
    public class TemServerSource : ISource, ISourceAlignments, IFieldEmissionSourceEvents_Event
    {
        public const double MinimumHighVoltage = 60e3;
        public const double MaximumHighVoltage = 300e3;

        private readonly TemServerState state;

        public TemServerSource(TemServerState state)
        {
            this.state = state;
        }

        public event IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler HighVoltageStateChanged;
        public event IFieldEmissionSourceEvents_HighVoltageChangedEventHandler HighVoltageChanged;
        public event IFieldEmissionSourceEvents_StateChangedEventHandler StateChanged;
        public event IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler ExtractorVoltageChanged;
        public event IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler GunlensSettingChanged;

        public enSourceType Type => enSourceType.enFieldEmissionGun;
        public object Monochromator => null;
        public double HighVoltage => state.HighVoltage;
        public enHighVoltageState HighVoltageState => state.HighVoltageOn ? enHighVoltageState.HighVoltageStateOn : enHighVoltageState.HighVoltageStateOff;
        public double LastMeasuredHighVoltage => state.HighVoltageOn ? state.HighVoltage : 0;
        public double[] HighVoltageFixedValues => new[] { 80e3, 200e3, 300e3 };
        public double[] HighVoltageFixedFreeSteps => new double[0];
        public double LastMeasuredEmissionCurrent => state.HighVoltageOn ? 1e-5 : 0;
        public bool ConditioningIsOn { get; private set; }

        public void SetHighVoltageOn() => SwitchHighVoltage(true);

        public void SetHighVoltageOff() => SwitchHighVoltage(false);

        public void SetHighVoltageAsync(double val)
        {
            if (val < MinimumHighVoltage || val > MaximumHighVoltage)
                throw new ArgumentOutOfRangeException(nameof(val), val, $"The high tension must lie between {MinimumHighVoltage} and {MaximumHighVoltage} V.");
            state.HighVoltage = val;
            HighVoltageChanged?.Invoke(val);
        }

        public double MeasureHighVoltage() => LastMeasuredHighVoltage;

        public void GetHighVoltageRange(out double pMin, out double pMax)
        {
            pMin = MinimumHighVoltage;
            pMax = MaximumHighVoltage;
        }

        public void SetConditioning(bool val) => ConditioningIsOn = val;

        private void SwitchHighVoltage(bool on)
        {
            state.HighVoltageOn = on;
            HighVoltageStateChanged?.Invoke(HighVoltageState);
        }
    }
}
