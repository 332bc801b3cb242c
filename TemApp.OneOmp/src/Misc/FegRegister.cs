/*
 * Wraps a COM FEG register object that stores named registers of instrument settings. It gives
 * typed access to the values of one loaded register, and serialized operations to add, delete,
 * update, apply, open and save registers. Every call on the COM object runs under one static lock
 * shared by all instances, and most operations save the object's Silent flag, set it true, and
 * restore it in a finally block. Commands the server runs asynchronously are followed by
 * WaitForFegRegisterResult, which polls the per-function result until it leaves Busy and turns a
 * failure into a message. The properties read the array filled by InitializeRegistryValues, so
 * that call must come first; the constructor blocks until the server reports it is ready.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using FegRegistersRCW;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using InstrumentMode = Rendario.Applications.Common.Omp.Interface.InstrumentMode;

// ReSharper disable CheckNamespace

namespace TemApp.OneOmp.Misc
{
    public sealed class FegRegister : DisposableObjectBase, IFegRegister
    {
        /// <summary>
        /// Upper bound for waiting on a Busy command result. It is read at each wait, so changing
        /// it affects later calls only.
        /// </summary>
        internal static int BusyWaitTimeInMilliseconds = 120000;
        /// <summary>
        /// Upper bound the constructor uses while waiting for the server to report IsFunctionReady.
        /// </summary>
        internal static int InitializeWaitTimeInMilliseconds = 10000;
        /// <summary>
        /// Base step of the polling back-off in WaitIf: the n-th sleep lasts n times this value,
        /// capped at 500 ms.
        /// </summary>
        private const int MinimumTimeoutInMilliseconds = 100;

        private static LogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(FegRegister));
        /// <summary>
        /// Static, so calls from all instances are serialized against each other. Monitor locks are
        /// reentrant, which lets locked methods call other locked methods such as OpenFile and
        /// GetRegisterList.
        /// </summary>
        private static object SyncLock { get; } = new object();

        // Tolerance to update Fegregister when High Voltage read from instrument is not equal to registrer value because of update in command.
        private const int HighVoltageMinimumDifference = 5000;
        /// <summary>
        /// Length of the options array exchanged with the server; ConvertToRawOptions and
        /// ConvertToFegRegisterOptions must use the same index order.
        /// </summary>
        private const int NumberOfFegRegisterOptions = 12;
        /// <summary>
        /// Factor applied to the integer high tension register, e.g. a stored 300 becomes 300000.
        /// </summary>
        private const double HighTensionInkV = 1000;
        /// <summary>
        /// Gun lens register values up to this bound are taken as they are; larger values are read
        /// as tenths.
        /// </summary>
        private const int GunLensMax = 8;

        /// <summary>
        /// Dispose sets this to null after releasing the COM instance, and AddRegister checks for
        /// that when it catches a NullReferenceException.
        /// </summary>
        private FegReg _fegReg;

        private readonly ISource _source;

        /// <summary>
        /// Values of the register last loaded by InitializeRegistryValues, indexed by Settings. It
        /// is null until that call and is replaced on each call.
        /// </summary>
        private object[] _registers;
        private IFileSystemProvider FileSystemProvider { get; }

        /// <summary>
        /// Creates the server's FEG register object; a stand-in server hands in its own.
        /// </summary>
        public static Func<FegReg> FegRegFactory { get; set; } = () => new FegReg();

        /// <summary>
        /// Takes the COM object from FegRegFactory as the factory stands when this instance is
        /// built.
        /// </summary>
        public FegRegister(IDisposeStack disposeStack, ISource source, IFileSystemProvider fileSystemProvider)
            : this(disposeStack, source, fileSystemProvider, FegRegFactory())
        {
        }

        public FegRegister(
            IDisposeStack disposeStack,
            ISource source,
            IFileSystemProvider fileSystemProvider,
            FegReg fegRegister) : base(disposeStack)
        {
            _source = source;
            _fegReg = fegRegister.ThrowWhenNull(nameof(fegRegister));
            FileSystemProvider = fileSystemProvider.ThrowWhenNull(nameof(fileSystemProvider));
            // Blocks for up to InitializeWaitTimeInMilliseconds and throws FegRegisterException if
            // the server is still not ready, so a constructed instance always has a responsive
            // server.
            WaitForReady();
            Log.Developer2.Information(nameof(FegRegister), "FegRegister created");
        }

        public string Path
        {
            get
            {
                lock (SyncLock)
                {
                    return _fegReg.Path;
                }
            }

            set
            {
                lock (SyncLock)
                {
                    _fegReg.Path = value;
                }
            }
        }

        public int NumberOfRegisters
        {
            get
            {
                lock (SyncLock)
                {
                    return _fegReg.NumberOfRegisters;
                }
            }
        }

        #region IFegRegister Members

        /// <summary>
        /// The properties below read _registers without the lock and cast each slot to the type the
        /// server stores it as, so InitializeRegistryValues must have loaded a register first.
        /// </summary>
        public double HighTension => (int)_registers[(int)Settings.HighTension] * HighTensionInkV;

        public double ExtractorVoltage => (double)_registers[(int)Settings.ExtractorVoltage];

        public double GunLens
        {
            get
            {
                var registerValue = (int)_registers[(int)Settings.GunLens];
                // Example: a stored 6 yields 6.0, while a stored 35 yields 3.5.
                return registerValue <= GunLensMax ? registerValue : registerValue / 10.0;
            }
        }

        public uint SpotSize => Convert.ToUInt32(_registers[(int)Settings.SpotSize]);

        /// <summary>
        /// Only a stored value equal to the Stem code maps to Stem; every other value maps to Tem.
        /// </summary>
        public InstrumentMode InstrumentMode =>
            (int)_registers[(int)Settings.InstrumentMode] == (int)InstrumentMode.Stem
                ? InstrumentMode.Stem
                : InstrumentMode.Tem;

        public double GetApertureSize(ApertureMechanismId id)
        {
            // The aperture name is the hole size text, so a name that is not a number yields 0 via
            // ParseDouble.
            return ParseDouble(GetApertureName(id));
        }

        public double GetApertureOffsetX(ApertureMechanismId id)
        {
            //apertures 1 through 5
            var holeSizeSetting = ToApertureOffsetSetting(id).OffsetXSetting;
            // Offsets are stored as strings and parsed the same way, giving 0 when the text is not
            // a number.
            var holeSizeName = (string)_registers[(int)holeSizeSetting];
            return ParseDouble(holeSizeName);
        }

        public double GetApertureOffsetY(ApertureMechanismId id)
        {
            //apertures 1 through 5
            var holeSizeSetting = ToApertureOffsetSetting(id).OffsetYSetting;
            var holeSizeName = (string)_registers[(int)holeSizeSetting];
            return ParseDouble(holeSizeName);
        }

        public string GetApertureName(ApertureMechanismId id)
        {
            var caId = ToApertureHoleSizeSetting(id);
            return (string)_registers[(int)caId];
        }

        public string LastRegisterLoaded
        {
            get
            {
                lock (SyncLock)
                {
                    // The name is read with Silent set and the flag is then restored; any failure
                    // is rethrown as FegRegisterException carrying the original exception text.
                    var wasSilent = _fegReg.Silent;
                    try
                    {
                        _fegReg.Silent = true;
                        return _fegReg.LastRegisterLoaded;
                    }
                    catch (Exception ex)
                    {
                        throw new FegRegisterException($"Error retrieving name of the last loaded FEG register: {ex}");
                    }
                    finally
                    {
                        _fegReg.Silent = wasSilent;
                    }
                }
            }
        }

        public void AddRegister(string registerName)
        {
            lock (SyncLock)
            {
                var wasSilent = _fegReg.Silent;
                try
                {
                    _fegReg.Silent = true;
                    _fegReg.AddRegister(registerName);
                    // The command completes asynchronously; an empty result means success, and
                    // anything else is the server's error text.
                    var listAfterAdding = WaitForFegRegisterResult(Functions.AddRegister);
                    // Success needs both an empty result and the name now appearing in the
                    // register list, which is case sensitive.
                    if (!string.IsNullOrWhiteSpace(listAfterAdding) || !IsRegisterNameInList(registerName))
                    {
                        throw new FegRegisterException("Failed to add the register: " + listAfterAdding);
                    }
                }
                catch (NullReferenceException ex)
                {
                    // A NullReferenceException after Dispose cleared _fegReg is reported as a
                    // FegRegisterException; any other one is rethrown unchanged.
                    if (_fegReg == null)
                    {
                        throw new FegRegisterException("Failed to add the register: Feg Register was unexpectedly disposed", ex);
                    }
                    else
                    {
                        throw;
                    }
                }
                finally
                {
                    // Skipped when _fegReg was cleared, so that restoring the flag does not itself
                    // throw.
                    if (_fegReg != null)
                    {
                        _fegReg.Silent = wasSilent;
                    }
                }
            }
        }

        public void DeleteRegister(string registerName)
        {
            lock (SyncLock)
            {
                var wasSilent = _fegReg.Silent;
                try
                {
                    _fegReg.Silent = true;
                    _fegReg.DeleteRegister(registerName);
                    var listAfterDelete = WaitForFegRegisterResult(Functions.DeleteRegister);
                    // Deletion counts as done only when the result is empty and the name is gone
                    // from the list.
                    if (!string.IsNullOrWhiteSpace(listAfterDelete) || IsRegisterNameInList(registerName))
                    {
                        throw new FegRegisterException("Failed to delete the register name: " + listAfterDelete);
                    }
                }
                finally
                {
                    _fegReg.Silent = wasSilent;
                }
            }
        }

        public void InitializeRegistryValues(string name)
        {
            lock (SyncLock)
            {
                // Names are compared with ordinal string equality, so case must match exactly.
                if (!IsRegisterNameInList(name))
                {
                    throw new FegRegisterException("Register name is not in the list of registers. Note that FegRegisters is case sensitive.");
                }

                var tmp = new object();
                _fegReg.GetRegisterValues(name, ref tmp);
                // The server returns the values through a ref object; if that is not an object
                // array, _registers becomes null.
                _registers = tmp as object[];
            }
        }

        public void OpenFile(string fileName)
        {
            // The existence check uses the injected file system provider and runs before the lock
            // is taken.
            if (!FileSystemProvider.FileExists(fileName))
            {
                throw new ArgumentException($@"FegRegister file does not exist: {fileName}");
            }

            lock (SyncLock)
            {
                _fegReg.OpenFile(fileName);

                // Opening replaces the register set, so register lists and values read afterwards
                // come from this file.
                var result = WaitForFegRegisterResult(Functions.OpenFile);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    throw new FegRegisterException("Failed to open the register: " + result);
                }
            }
        }

        public void SaveFile(string fileName)
        {
            lock (SyncLock)
            {
                _fegReg.SaveFile(fileName);

                var result = WaitForFegRegisterResult(Functions.SaveFile);
                if (!string.IsNullOrWhiteSpace(result))
                {
                    throw new FegRegisterException("Failed to save the register: " + result);
                }
            }
        }

        public void SetRegister(string name, FegRegisterOptions optionsSettings)
        {
            lock (SyncLock)
            {
                // SetFegRegister checks the name, loads its values into _registers and applies it
                // with the given options, then restores the previous options.
                SetFegRegister(name, optionsSettings);
            }
        }

        public void UpdateRegister(string name)
        {
            lock (SyncLock)
            {
                var wasSilent = _fegReg.Silent;
                try
                {
                    _fegReg.Silent = true;
                    // Existing names are updated in place and unknown names are added instead, so
                    // the call acts as an upsert.
                    if (IsRegisterNameInList(name))
                    {
                        _fegReg.UpdateRegister(name);
                        var result = WaitForFegRegisterResult(Functions.UpdateRegister);
                        if (!string.IsNullOrWhiteSpace(result))
                        {
                            throw new FegRegisterException("Failed to update the register: " + result);
                        }
                    }
                    else
                    {
                        // Goes through the interface to AddRegister, which sets and restores
                        // Silent itself before the outer finally restores the original value.
                        IFegRegister newRegister = this;
                        newRegister.AddRegister(name);
                    }
                }
                finally
                {
                    _fegReg.Silent = wasSilent;
                }
            }
        }

        /// <summary>
        /// Returns true only when at least one register was changed and the file was saved.
        /// </summary>
        public bool UpdateAndSaveExtractorVoltageInAllRegisters(string fileName)
        {
            lock (SyncLock)
            {
                var wasSilent = _fegReg.Silent;
                try
                {
                    _fegReg.Silent = true;
                    // Both targets come from the live source: its current extractor voltage and
                    // its high voltage.
                    var targetExtractionVoltage = _source.FieldEmissionSource.ExtractorVoltage;
                    var expectedHighTension = _source.HighVoltage;

                    // Load the Feg reg file and get the register names.
                    OpenFile(fileName);
                    var needsUpdate = false;

                    // OpenFile, GetRegisterList and InitializeRegistryValues take the same static
                    // lock again, which the reentrant lock permits; the list comes from the file
                    // just opened.
                    foreach (var feg in GetRegisterList())
                    {
                        // Loads this register into _registers so that ExtractorVoltage and
                        // HighTension describe it; after the loop they describe the last register.
                        InitializeRegistryValues(feg);

                        // A register is skipped when its extractor voltage matches the target
                        // after truncation to int, or when its high tension differs from the
                        // source's by more than HighVoltageMinimumDifference. Example: a stored
                        // 300 gives 300000 against a source of 300000, which is within tolerance,
                        // so a stored 4000 against a target of 4100 gets updated.
                        if (((int)ExtractorVoltage == (int)targetExtractionVoltage) || !(Math.Abs(HighTension - expectedHighTension) <= HighVoltageMinimumDifference))
                        {
                            Log.Developer2.Information("No need to update the register " + feg + ".");
                            continue;
                        }

                        Log.Developer2.Information($"Updating {fileName} register {feg} extraction voltage value to {targetExtractionVoltage}");
                        _fegReg.SetRegisterValue(feg, Settings.ExtractorVoltage, targetExtractionVoltage);
                        needsUpdate = true;
                    }

                    if (needsUpdate)
                    {
                        // Saving happens once, after all registers have been changed, and only
                        // when something changed.
                        SaveFile(fileName);
                    }

                    return needsUpdate;
                }
                catch (Exception ex)
                {
                    // Any failure, including one from OpenFile or SaveFile, is wrapped with the
                    // file name and the original exception text.
                    throw new FegRegisterException($"Error setting ExtractorVoltage in the feg register file {fileName}: {ex}");
                }
                finally
                {
                    _fegReg.Silent = wasSilent;
                }
            }
        }

        public bool IsRegisterNameInList(string registerName)
        {
            lock (SyncLock)
            {
                var list = GetRegisterList();
                return list.Any(register => register == registerName);
            }
        }

        public IReadOnlyList<string> GetRegisterList()
        {
            lock (SyncLock)
            {
                var registers = new object();
                _fegReg.GetRegisterList(ref registers);
                try
                {
                    // The server returns a two-dimensional array with one row per register and the
                    // name in column 0.
                    var slists = (object[,])registers;
                    var returnList = new string[slists.GetLength(0)];
                    for (var i = 0; i < returnList.Length; i++)
                    {
                        returnList[i] = (string)slists[i, 0];
                    }

                    return returnList;
                }
                catch (Exception ex)
                {
                    Log.Developer2.Error($"FegRegister names could not be parsed. {ex}");
                    // An unreadable result is logged and yields an empty list, so
                    // IsRegisterNameInList then returns false for every name.
                    return new List<string>();
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // A second Dispose returns at once.
            if (IsDisposed)
            {
                return;
            }

            lock (SyncLock)
            {
                if (disposing)
                {
                    // The COM instance is released under the lock, so it cannot be dropped while
                    // another call is using it.
                    _fegReg?.ReleaseCOMInstance();
                    _fegReg = null;
                }

                base.Dispose(disposing);
            }
        }

        private Settings ToApertureHoleSizeSetting(ApertureMechanismId id)
        {
            //apertures 1 through 5
            Settings holeSizeSetting;
            // Maps each of the five aperture mechanisms to its hole size setting; any other id
            // throws ArgumentOutOfRangeException.
            switch (id)
            {
                case ApertureMechanismId.C1:
                    holeSizeSetting = Settings.C1ApertureHoleSize;
                    break;
                case ApertureMechanismId.C2:
                    holeSizeSetting = Settings.C2ApertureHoleSize;
                    break;
                case ApertureMechanismId.C3:
                    holeSizeSetting = Settings.C3ApertureHoleSize;
                    break;
                case ApertureMechanismId.OBJ:
                    holeSizeSetting = Settings.OBJApertureHoleSize;
                    break;
                case ApertureMechanismId.SA:
                    holeSizeSetting = Settings.SAApertureHoleSize;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, "Aperture mechanism id is not valid.");
            }

            return holeSizeSetting;
        }

        /// <summary>
        /// Maps each of the five aperture mechanisms to its pair of offset settings; any other id
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private (Settings OffsetXSetting, Settings OffsetYSetting) ToApertureOffsetSetting(
            ApertureMechanismId id)
        {
            //apertures 1 through 5
            switch (id)
            {
                case ApertureMechanismId.C1:
                    return (Settings.C1ApertureOffsetX, Settings.C1ApertureOffsetY);
                case ApertureMechanismId.C2:
                    return (Settings.C2ApertureOffsetX, Settings.C2ApertureOffsetY);
                case ApertureMechanismId.C3:
                    return (Settings.C3ApertureOffsetX, Settings.C3ApertureOffsetY);
                case ApertureMechanismId.OBJ:
                    return (Settings.OBJApertureOffsetX, Settings.OBJApertureOffsetY);
                case ApertureMechanismId.SA:
                    return (Settings.SAApertureOffsetX, Settings.SAApertureOffsetY);
                default:
                    throw new ArgumentOutOfRangeException(nameof(id), id, "Aperture mechanism id is not valid.");
            }
        }

        private void WaitForReady()
        {
            lock (SyncLock)
            {
                // Polls until IsFunctionReady becomes true or the time runs out. The check after
                // it decides the outcome, because WaitIf does not report a timeout.
                WaitIf(() => !_fegReg.IsFunctionReady, InitializeWaitTimeInMilliseconds);
                if (!_fegReg.IsFunctionReady)
                {
                    throw new FegRegisterException(" FegRegister is unable to connect to the TEM Server.");
                }
            }
        }

        private double ParseDouble(string name)
        {
            // TryParse uses the current culture and leaves 0 in value when the text is null or not
            // a number, so a failed parse reads as 0.
            double.TryParse(name, out var value);
            return value;
        }

        /// <summary>
        /// Polls the condition and returns as soon as it is false, or once maxWaitInMilliseconds
        /// has elapsed, without signalling which happened. Sleeps grow 100, 200, 300 and 400 ms,
        /// then stay at 500 ms for every later round, so a 200 ms limit allows about two checks.
        /// </summary>
        private static void WaitIf(Func<bool> condition, int maxWaitInMilliseconds)
        {
            try
            {
                using (var cts = new CancellationTokenSource())
                {
                    cts.CancelAfter(maxWaitInMilliseconds);
                    var token = cts.Token;
                    var waitCount = 0;
                    // Cancellation is only seen here between rounds, so the total wait can exceed
                    // the limit by up to one sleep.
                    while (!token.IsCancellationRequested)
                    {
                        waitCount++;
                        if (!condition())
                        {
                            break;
                        }

                        Clock.Sleep(Math.Min(500, MinimumTimeoutInMilliseconds * waitCount));
                    }
                }
            }
            catch (TaskCanceledException ex)
            {
                // A TaskCanceledException is logged and swallowed; any other exception is logged
                // and rethrown.
                Log.Developer2.Warning("Waiting operation for FegRegister server is canceled. " + ex.Message, ex);
            }
            catch (Exception ex)
            {
                Log.Developer2.Exception("Unknown error occurred while waiting for FegRegister server.", ex);
                throw;
            }
        }

        private string WaitForFegRegisterResult(Functions function)
        {
            // An empty string stands for success, and callers test for it with IsNullOrWhiteSpace.
            var message = string.Empty;
            var result = _fegReg.FunctionResult[function];
            switch (result)
            {
                case FunctionResults.Busy:
                    // A Busy result is polled for up to BusyWaitTimeInMilliseconds and then read
                    // once more to pick the final outcome.
                    WaitIf(() => _fegReg.FunctionResult[function] == FunctionResults.Busy, BusyWaitTimeInMilliseconds);
                    result = _fegReg.FunctionResult[function];
                    switch (result)
                    {
                        case FunctionResults.Busy:
                            // A command still busy after the wait is reported as a failure message
                            // rather than as an exception.
                            message = $"Failed to {function} FEG Register. Server still busy...";
                            break;
                        case FunctionResults.Error:
                            message = _fegReg.FunctionResultMessage[function];
                            // An Error result with no message from the server becomes "Unknown
                            // error", so callers still see a non-empty failure.
                            message = string.IsNullOrWhiteSpace(message) ? "Unknown error" : message;
                            break;
                        case FunctionResults.Success:
                            break;
                        default:
                            ThrowUnknownFunctionResultException(result);
                            break;
                    }

                    return message;
                case FunctionResults.Error:
                    message = _fegReg.FunctionResultMessage[function];
                    message = string.IsNullOrWhiteSpace(message) ? "Unknown error" : message;
                    break;
                case FunctionResults.Success:
                    break;
                default:
                    // Any result other than Busy, Error or Success throws FegRegisterException.
                    ThrowUnknownFunctionResultException(result);
                    break;
            }

            return message;
        }

        private static void ThrowUnknownFunctionResultException(FunctionResults result)
        {
            throw new FegRegisterException($@"Unknown FEG Register function result {result}");
        }

        private void SetFegRegister(string name, FegRegisterOptions optionsSettings)
        {
            // Throw if the setting is non compliant
            if (!IsRegisterNameInList(name))
            {
                throw new FegRegisterException("Register name is not in the list of registers. Note that FegRegisters is case sensitive.");
            }

            // Loads the register's values into _registers before the options are changed.
            IFegRegister fegRegister = this;
            fegRegister.InitializeRegistryValues(name);

            var wasSilent = _fegReg.Silent;
            try
            {
                _fegReg.Silent = true;
                // The options in force before this call; the finally block restores them whether
                // or not applying the register succeeds.
                var optionsSettingsBefore = GetOptions();

                try
                {
                    SetOptions(optionsSettings);
                    // SetRegister runs while the requested options are in effect.
                    _fegReg.SetRegister(name);
                    var result = WaitForFegRegisterResult(Functions.SetRegister);
                    if (!string.IsNullOrWhiteSpace(result))
                    {
                        throw new FegRegisterException("Failed to set the register " + name + ": " + result);
                    }
                }
                finally
                {
                    SetOptions(optionsSettingsBefore);
                }
            }
            catch (FegRegisterException)
            {
                // FegRegisterException passes through unchanged; any other exception is wrapped
                // with the register name.
                throw;
            }
            catch (Exception ex)
            {
                throw new FegRegisterException("Exception while setting Register: " + name, ex);
            }
            finally
            {
                _fegReg.Silent = wasSilent;
            }
        }

        private void SetOptions(FegRegisterOptions optionsSettings)
        {
            _fegReg.SetOptions(ConvertToRawOptions(optionsSettings));

            //Wait for the options to update. The updated options
            //can not be retrieved before the update is completed.
            const int OptionUpdateWaitTimeInMs = 200;
            // Polls for up to 200 ms until the options read back equal the ones just set; if they
            // never do, the method returns without error.
            WaitIf(() => !GetOptions().Equals(optionsSettings), OptionUpdateWaitTimeInMs);
        }

        private FegRegisterOptions GetOptions()
        {
            object fegRegOptions = new object();
            _fegReg.GetOptions(ref fegRegOptions);
            // The server returns a two-dimensional array whose column 0 holds the flag for each
            // option.
            var fegRegOptionsArr = (object[,])fegRegOptions;
            return ConvertToFegRegisterOptions(fegRegOptionsArr);
        }

        private static object[] ConvertToRawOptions(FegRegisterOptions options)
        {
            // This index order is the contract with the server and must match
            // ConvertToFegRegisterOptions.
            var rawOptions = new object[NumberOfFegRegisterOptions];

            rawOptions[0] = options.FegSettings;
            rawOptions[1] = options.Monochromator;
            rawOptions[2] = options.Mode;
            rawOptions[3] = options.Condenser;
            rawOptions[4] = options.Magnification;
            rawOptions[5] = options.DirectAlignments;
            rawOptions[6] = options.Stigmators;
            rawOptions[7] = options.C1Aperture;
            rawOptions[8] = options.C3Aperture;
            rawOptions[9] = options.ObjAperture;
            rawOptions[10] = options.SaAperture;
            rawOptions[11] = options.CondenserStigmator;

            return rawOptions;
        }

        private static FegRegisterOptions ConvertToFegRegisterOptions(object[,] fegRegOptions)
        {
            const int expectedNumberOfOptions = NumberOfFegRegisterOptions;

            // A row count other than NumberOfFegRegisterOptions throws, so a mismatched option
            // layout is caught before any index is read.
            if (fegRegOptions.GetLength(0) != expectedNumberOfOptions)
            {
                throw new FegRegisterException("Number of FegRegister options does not match with this server version.");
            }

            return new FegRegisterOptions
            {
                FegSettings = GetOptionSettings(fegRegOptions, 0),
                Monochromator = GetOptionSettings(fegRegOptions, 1),
                Mode = GetOptionSettings(fegRegOptions, 2),
                Condenser = GetOptionSettings(fegRegOptions, 3),
                Magnification = GetOptionSettings(fegRegOptions, 4),
                DirectAlignments = GetOptionSettings(fegRegOptions, 5),
                Stigmators = GetOptionSettings(fegRegOptions, 6),
                C1Aperture = GetOptionSettings(fegRegOptions, 7),
                C3Aperture = GetOptionSettings(fegRegOptions, 8),
                ObjAperture = GetOptionSettings(fegRegOptions, 9),
                SaAperture = GetOptionSettings(fegRegOptions, 10),
                CondenserStigmator = GetOptionSettings(fegRegOptions, 11)
            };
        }

        private static bool GetOptionSettings(object[,] optionsSettings, int index)
        {
            // Reads column 0 of the given row and unboxes it as bool; an entry that is not a bool
            // throws InvalidCastException.
            return (bool)optionsSettings[index, 0];
        }
    }
}
