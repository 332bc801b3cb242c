// Stand-in for the TEM instrument server's FEG registers (FegRegistersRCW FegReg): named sets of
// gun settings taken from the stand-in gun, kept in memory and written to and read from a
// register file (one register a line: name, then its values marked i: whole or d: decimal).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using FegRegistersRCW;

namespace TemServer
{
    /// <summary>
    /// Keeps named registers in the shared state as arrays of setting values indexed by the
    /// Settings enum. Adding or updating a register stores only the high tension, rounded to whole
    /// kV, and sets every other setting to 0.0. Setting a register writes only that high tension
    /// back, in volts. For example, 200e3 V is stored as 200, and setting that register gives
    /// 200000. Add, update, delete, set, save and open run through Run, which clears the function's
    /// last error and records the message of an InvalidOperationException, IOException or
    /// FormatException; the other calls throw directly on a missing name.
    /// </summary>
    public class TemServerFegRegisters : FegReg, IFegRegFunctionResults, IFegRegFunctionResultMessages
    {
        private static readonly int SettingsCount = Enum.GetValues(typeof(Settings)).Length;
        private readonly TemServerState state;
        private readonly Dictionary<Functions, string> errors = new Dictionary<Functions, string>();

        public TemServerFegRegisters(TemServerState state)
        {
            this.state = state;
        }

        public event IFegRegEvents_FunctionReadyChangedEventHandler FunctionReadyChanged;
        public event IFegRegEvents_RegisterSetEventHandler RegisterSet;
        public event IFegRegEvents_RegisterUpdatedEventHandler RegisterUpdated;
        public event IFegRegEvents_RegisterListChangedEventHandler RegisterListChanged;
        public event IFegRegEvents_LastLoadedChangedEventHandler LastLoadedChanged;
        public event IFegRegEvents_OptionsChangedEventHandler OptionsChanged;
        public event IFegRegEvents_FileLoadedEventHandler FileLoaded;
        public event IFegRegEvents_FileSavedEventHandler FileSaved;
        public event IFegRegEvents_FileMergedEventHandler FileMerged;
        public event IFegRegEvents_ControlStateChangedEventHandler ControlStateChanged;
        public event IFegRegEvents_StatusPanelChangedEventHandler StatusPanelChanged;
        public event IFegRegEvents_DisplayMessageboxEventHandler DisplayMessagebox;

        public string Path { get; set; }
        public int NumberOfRegisters => state.FegRegisters.Count;
        public bool Silent { get; set; }
        public string LastRegisterLoaded { get; private set; } = string.Empty;
        public bool IsFunctionReady => true;
        public IFegRegFunctionResults FunctionResult => this;
        public IFegRegFunctionResultMessages FunctionResultMessage => this;

        FunctionResults IFegRegFunctionResults.this[Functions function] => errors.ContainsKey(function) ? FunctionResults.eFailed : FunctionResults.eSuccess;

        string IFegRegFunctionResultMessages.this[Functions function] => errors.TryGetValue(function, out var message) ? message : string.Empty;

        /// <summary>Stores the gun's present settings under the name.</summary>
        public void AddRegister(string registerName) => Run(Functions.eAddRegister, () =>
        {
            if (state.FegRegisters.ContainsKey(registerName)) throw new InvalidOperationException($"Register {registerName} exists.");
            state.FegRegisters[registerName] = Snapshot();
            RegisterListChanged?.Invoke();
        });

        public void UpdateRegister(string registerName) => Run(Functions.eUpdateRegister, () =>
        {
            Find(registerName);
            state.FegRegisters[registerName] = Snapshot();
            RegisterUpdated?.Invoke(registerName, true);
        });

        public void DeleteRegister(string registerName) => Run(Functions.eDeleteRegister, () =>
        {
            if (!state.FegRegisters.Remove(registerName)) throw new InvalidOperationException($"No register {registerName}.");
            RegisterListChanged?.Invoke();
        });

        /// <summary>Sets the gun to the register's high tension.</summary>
        public void SetRegister(string registerName) => Run(Functions.eSetRegister, () =>
        {
            state.HighVoltage = Convert.ToInt32(Find(registerName)[(int)Settings.HighTension]) * 1000.0;
            LastRegisterLoaded = registerName;
            RegisterSet?.Invoke(registerName, true);
            LastLoadedChanged?.Invoke(registerName);
        });

        public void SetRegisterValue(string registerName, Settings setting, object value) => Find(registerName)[(int)setting] = value;

        public void GetRegisterValues(string registerName, ref object values) => values = Find(registerName).ToArray();

        public void GetRegisterList(ref object registers)
        {
            var names = state.FegRegisters.Keys.ToList();
            var list = new object[names.Count, 1];
            for (var i = 0; i < names.Count; i++) list[i, 0] = names[i];
            registers = list;
        }

        public void SaveFile(string fileName) => Run(Functions.eSaveToFile, () =>
        {
            File.WriteAllLines(fileName, state.FegRegisters.Select(r =>
                string.Join("\t", new[] { r.Key }.Concat(r.Value.Select(v => (v is int ? "i:" : "d:") + Convert.ToString(v, CultureInfo.InvariantCulture))))));
            FileSaved?.Invoke(fileName, 0, string.Empty);
        });

        public void OpenFile(string fileName) => Run(Functions.eLoadFromFile, () =>
        {
            state.FegRegisters.Clear();
            foreach (var fields in File.ReadAllLines(fileName).Select(line => line.Split('\t')))
                state.FegRegisters[fields[0]] = fields.Skip(1).Select(v => v.StartsWith("i:", StringComparison.Ordinal)
                    ? (object)int.Parse(v.Substring(2), CultureInfo.InvariantCulture)
                    : double.Parse(v.Substring(2), CultureInfo.InvariantCulture)).ToArray();
            FileLoaded?.Invoke(fileName, 0);
            RegisterListChanged?.Invoke();
        });

        public void SetOptions(object options) => state.FegRegisterOptions = options;

        public void GetOptions(ref object options) => options = state.FegRegisterOptions;

        private object[] Find(string registerName) =>
            state.FegRegisters.TryGetValue(registerName, out var values) ? values : throw new InvalidOperationException($"No register {registerName}.");

        /// <summary>High tension in kV, as the registers keep it; the other settings as they stand.</summary>
        private object[] Snapshot()
        {
            var values = new object[SettingsCount];
            for (var i = 0; i < values.Length; i++) values[i] = 0.0;
            values[(int)Settings.HighTension] = (int)Math.Round(state.HighVoltage / 1000.0);
            return values;
        }

        /// <summary>A function either succeeds or leaves its message for FunctionResultMessage.</summary>
        private void Run(Functions function, Action action)
        {
            errors.Remove(function);
            try
            {
                action();
            }
            catch (Exception exception) when (exception is InvalidOperationException || exception is IOException || exception is FormatException)
            {
                errors[function] = exception.Message;
            }
        }
    }
}
