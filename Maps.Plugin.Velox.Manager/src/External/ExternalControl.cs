/*
 * Wraps the Velox external-control COM library behind IExternalControl so the plugin can start,
 * stop, abort and finalize EDS raster acquisitions and query their time, state and image size.
 * Connect must run first: it creates the library object and subscribes to its error, stopped and
 * progress callbacks, and every method that reaches the library throws a plain Exception until
 * then. Start records the caller's userdata and sets the local acquisition state. The three
 * callbacks later return that userdata through the Terminated, Finished and Update events,
 * clearing it once an acquisition ends. A failed control-state or image-size query drops the
 * connection, so Connect must be called again.
 */
using ExternalControlLib;
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.Exceptions;
using Maps.Plugin.Velox.Manager.Interfaces;
using Maps.Plugin.Velox.Manager.Models;
using Microsoft.Win32;
using System;
using System.Runtime.InteropServices;

namespace Maps.Plugin.Velox.Manager.External
{
    public class ExternalControl : IExternalControl
    {
        /// <summary>
        /// Every library call passes this acquisition type, and nothing in this class reassigns it.
        /// </summary>
        private AcquisitionType m_acquisitionType = AcquisitionType.AcquisitionType_Stem_Eds_Raster;

        /// <summary>
        /// Set by Connect and cleared by Disconnect or by a failed control-state or resolution
        /// query. IsConnected also requires the library object to be present.
        /// </summary>
        private bool m_connected = false;
        /// <summary>
        /// Set by Start and used only to log the acquisition's duration when the finished callback
        /// arrives.
        /// </summary>
        private DateTime m_startTime = DateTime.MinValue;
        private ExternalControlLib.ExternalControl m_externalAccessControl;

        /// <summary>
        /// Caller token from Start. It is non-null only while an acquisition started here is
        /// pending, and all three callbacks ignore library events while it is null.
        /// </summary>
        private object m_userdata = null;

        /// <summary>
        /// Local view of the acquisition, independent of what Velox reports. Start sets it to
        /// Acquiring; the callbacks, a failed Start and Abort return it to Idle. IsAcquiring and
        /// IsCurrentDatasetAcquiring read it.
        /// </summary>
        private VeloxAcquisitionState veloxAcquisitionState;

        #region IExternalControl implementation

        /// <summary>
        /// Attaches to the running Velox program; creating the control fails when Velox is not running.
        /// </summary>
        public void Connect()
        {
            m_externalAccessControl = new ExternalControlLib.ExternalControl();
            // The subscriptions must be in place before Start, or errors, stops and progress from
            // Velox never reach this class.
            m_externalAccessControl.AcquisitionError += ExternalControl_OnTerminated;
            m_externalAccessControl.AcquisitionStopped += ExternalControl_OnFinished;
            m_externalAccessControl.UpdateProgress += ExternalControl_OnUpdate;
            m_connected = true;
        }

        public void Disconnect()
        {
            // Works even when never connected: the null check skips the unsubscribe, and both
            // flags are reset anyway.
            if (m_externalAccessControl != null)
            {
                m_externalAccessControl.AcquisitionError -= ExternalControl_OnTerminated;
                m_externalAccessControl.AcquisitionStopped -= ExternalControl_OnFinished;
                m_externalAccessControl.UpdateProgress -= ExternalControl_OnUpdate;
            }

            m_externalAccessControl = null;
            m_connected = false;
        }

        public bool IsConnected()
        {
            return m_externalAccessControl != null && m_connected;
        }

        /// <summary>
        /// Start acquiring EDS data with Velox.
        /// </summary>
        /// <returns></returns>
        public bool Start(string experimentPath, string experimentName,
            QuantificationMode quantifcationModes, double x, double y, double z, object userdata)
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to start acquisition because we are not connected");
            }

            try
            {
                Log.Info(this, "Starting acquisition");
                // The callbacks ignore events while m_userdata is null, so the token, start time
                // and state are all recorded before the library call.
                m_userdata = userdata;
                m_startTime = DateTime.Now;
                veloxAcquisitionState = VeloxAcquisitionState.Acquiring;

                var mySettings = new AcquisitionSettingsCollection();

                IEdsAcquisitionSettings eds_settings = new EdsAcquisitionSettings
                {
                    QuantificationModes = (uint)quantifcationModes,
                };
                mySettings.Add(eds_settings);

                // The Maps stage coordinates are passed to Velox as custom fields with the
                // acquisition.
                var myCustomInfo = new CustomFields();
                myCustomInfo.Set("Stage.MapsX", x);
                myCustomInfo.Set("Stage.MapsY", y);
                myCustomInfo.Set("Stage.MapsZ", z);

                // Starts the acquisition into experimentPath under experimentName, passing the
                // tiff16 format name.
                m_externalAccessControl.StartAcquisitionEx(m_acquisitionType,
                        mySettings, myCustomInfo, experimentPath, experimentName, "tiff16");
            }
            catch (Exception ex)
            {
                Log.Error(this, "Error while acquiring EDS data with Velox: ", ex);
                // On failure, the caller's userdata is handed back through Terminated (with no
                // Reason) and the state is reset to Idle before the VeloxException is thrown.
                // Listeners therefore see the same end as for an error callback.
                var ev = new TerminatedEventArgs() { Userdata = m_userdata };
                m_userdata = null;
                veloxAcquisitionState = VeloxAcquisitionState.Idle;
                Terminated?.Invoke(this, ev);

                string message = "Internal error.";
                // The message is refined only when the control state reads Unavailable. If that
                // query throws, GetControlState has already dropped the connection; the error is
                // swallowed and the generic text is kept.
                try
                {
                    if (GetControlState() == ControlState.Unavailable)
                    {
                        message = "Detector is not selected.";
                    }
                }
                catch
                {
                    // ignored
                }
                throw new VeloxException("Error while acquiring EDS data with Velox: " + message);
            }

            // True on every path that does not throw; failure is signalled only by the exception.
            return true;
        }

        public void Stop()
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to stop acquisition because we are not connected");
            }

            // Library errors are only logged, so Stop throws only when not connected. The state
            // and userdata are left for the stopped callback to reset.
            try
            {
                m_externalAccessControl.StopAcquisition(m_acquisitionType);
            }
            catch (Exception error)
            {
                Log.Warning(this, "Error stopping acquisition: " + error.Message);
            }
        }

        public void   Abort()
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to abort acquisition because we are not connected");
            }
            try
            {
                veloxAcquisitionState = VeloxAcquisitionState.Stopping; //velox will fire _finished_ AFTER the abort
                m_externalAccessControl.AbortAcquisition(m_acquisitionType);
            }
            catch (Exception error)
            {
                veloxAcquisitionState = VeloxAcquisitionState.Error;

                Log.Warning(this, "Error aborting acquisition: " + error.Message);

                throw new VeloxException("Error aborting acquisition.");
            }
            finally
            {
                // The finally block runs after both outcomes, so Abort always leaves the state
                // Idle, even after the Error assignment. m_userdata stays set, so a later stopped
                // callback still raises Finished.
                veloxAcquisitionState = VeloxAcquisitionState.Idle;
            }
        }

        public void FinalizeExperiment()
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to finalize the experiment because we are not connected");
            }

            // Unlike Stop, a library error here is rethrown as a VeloxException; the detail
            // appears only in the log.
            try
            {
                m_externalAccessControl.FinalizeExperiment(m_acquisitionType);
            }
            catch (Exception error)
            {
                Log.Warning(this, "Error finalizing acquisition: " + error.Message);

                throw new VeloxException("Error finalizing acquisition.");
            }
        }

        public double GetAcquistionTime()
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to get acquisition time because we are not connected");
            }

            double ret = 0.0;

            try
            {
                // A failed query is logged and yields 0.0.
                ret = m_externalAccessControl.AcquisitionTime(m_acquisitionType, null);
            }
            catch (Exception error)
            {
                Log.Warning(this, "Error retrieving acquisition time: " + error.Message);
            }

            return ret;
        }

        public AcquisitionState GetAcquisitionState()
        {
            if (m_externalAccessControl == null || !m_connected)
            {
                throw new Exception("Unable to get acquisition state because we are not connected");
            }
            AcquisitionState ret = AcquisitionState.AcquisitionState_Idle;

            try
            {
                // A failed query is logged and reported as Idle.
                ret = m_externalAccessControl.AcquisitionState(m_acquisitionType);
            }
            catch (Exception error)
            {
                Log.Warning(this, "Error retrieving acquisition state: " + error.Message);
            }
            return ret;
        }

        public ControlState GetControlState()
        {
            if (m_externalAccessControl == null || m_connected == false)
            {
                throw new Exception("Unable to get control state because we are not connected");
            }

            ExternalControlLib.ControlState ret = ExternalControlLib.ControlState.ControlState_Unavailable;

            // Unlike the other queries, a failure here drops the connection and rethrows, so the
            // next command needs a fresh Connect.
            try
            {
                ret = m_externalAccessControl.ControlState();
            }
            catch (Exception error)
            {
                m_externalAccessControl = null;
                m_connected = false;
                Log.Warning(this, "Error retrieving control time: " + error.Message);
                throw;
            }
            // The cast maps by underlying numeric value, so the local ControlState enum must keep
            // the library's numbering.
            return (ControlState)ret;
        }

        /// <summary>
        /// Scans the uninstall entries under the given HKLM key and returns the InstallLocation of
        /// the first entry whose DisplayName starts with the Velox product prefix. Returns an empty
        /// string when the key, a matching entry or its location is missing.
        /// </summary>
        private string GetVeloxPath(string key)
        {
            RegistryKey localKey = Registry.LocalMachine.OpenSubKey(key);
            if (localKey == null)
            {
                return "";
            }
            string[] keyNames = localKey.GetSubKeyNames();
            string DisplayName;
            string path = "";
            RegistryKey VeloxKey;

            foreach (string KeyName in keyNames)
            {
                VeloxKey = localKey.OpenSubKey(KeyName);
                DisplayName = VeloxKey?.GetValue("DisplayName")?.ToString();
                if (DisplayName != null && DisplayName.StartsWith("Brimerel Scientific Velox"))
                {
                    path = VeloxKey.GetValue("InstallLocation")?.ToString();
                    break;
                }
            }
            return path ?? "";
        }

        /// <summary>
        /// Calls AcquisitionImageSize only if the installed type library's IExternalControl
        /// interface lists a function with that name. Installs without it therefore return null
        /// instead of failing on the COM call.
        /// </summary>
        public uint[] GetResolution()
        {
            if (m_externalAccessControl == null || !m_connected)
            {
                throw new Exception("Unable to get resolution because we are not connected");
            }

            uint[] rosolution = null;

            // The WOW6432Node view is tried first, then the native uninstall key.
            string installLocation = GetVeloxPath("SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
            if (installLocation == "")
            {
                installLocation = GetVeloxPath("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall");
            }

            // Null is returned when Velox's install folder cannot be found.
            if (installLocation == "")
            {
                return rosolution;
            }

            // Reads the type library shipped in the Velox install folder to inspect the interface
            // before calling it.
            System.Runtime.InteropServices.ComTypes.ITypeLib tli = NativeMethods.LoadTypeLib(installLocation + "\\ExternalControl.tlb");
            for (int i = 0; i < tli.GetTypeInfoCount(); i++)
            {
                tli.GetDocumentation(i, out string name, out string doc, out int ctx, out string helpfile);
                if (name == "IExternalControl")
                {
                    tli.GetTypeInfo(i, out System.Runtime.InteropServices.ComTypes.ITypeInfo info);
                    if (info == null) break;

                    info.GetTypeAttr(out IntPtr pAttr);
                    if (pAttr == IntPtr.Zero) break;

                    var attr = (System.Runtime.InteropServices.ComTypes.TYPEATTR)Marshal.PtrToStructure(pAttr, typeof(System.Runtime.InteropServices.ComTypes.TYPEATTR));

                    string[] names = new string[1];
                    // Function indices from 1 up to cFuncs minus 7 are checked by name, and the
                    // scan stops at the first match.
                    for (int j = 1; j <= attr.cFuncs - 7; j++)
                    {
                        info.GetNames(j, names, 1, out int count);
                        if (count > 0 && names[0] == "AcquisitionImageSize")
                        {
                            try
                            {
                                rosolution = m_externalAccessControl.AcquisitionImageSize();
                            }
                            catch (Exception error)
                            {
                                // As in GetControlState, a failing call drops the connection
                                // before rethrowing.
                                m_externalAccessControl = null;
                                m_connected = false;
                                Log.Warning(this, "Error retrieving resolution: " + error.Message);
                                throw;
                            }
                            break;
                        }
                    }
                    // Only the first IExternalControl entry in the type library is examined.
                    break;
                }
            }

            return rosolution;
        }

        /// <summary>
        /// Reads only the local state, never Velox, so it works without a connection.
        /// </summary>
        public bool IsAcquiring()
        {
            return veloxAcquisitionState == VeloxAcquisitionState.Acquiring;
        }

        public bool IsCurrentDatasetAcquiring(IVeloxDataset dataset)
        {
            // Returns false while nothing started here is acquiring. Otherwise m_userdata must be
            // a UserData, or the cast throws.
            if (m_userdata == null || veloxAcquisitionState != VeloxAcquisitionState.Acquiring)
                return false;
            var acquiringId = ((UserData)m_userdata).datasetId;
            return dataset.Id == acquiringId;
        }

        /// <summary>
        /// Makes no library call; it only raises SetupStateChanged with the given dataset ID.
        /// </summary>
        public void Setup(Guid datasetId)
        {
            SetupStateChanged?.Invoke(this, datasetId);
        }

        public event EventHandler<Guid> SetupStateChanged;
        public event EventHandler<TerminatedEventArgs> Terminated;
        public event EventHandler<FinishedEventArgs> Finished;
        public event EventHandler<UpdateEventArgs> Update;

        #endregion IExternalControl implementation

        /// <summary>
        /// Library error callback. It is ignored when no acquisition started here is pending;
        /// otherwise the state goes to Idle and Terminated receives the userdata, acquisition type
        /// and reason.
        /// </summary>
        private void ExternalControl_OnTerminated(AcquisitionType acquisitionType, string reason)
        {
            if (m_userdata == null)
            {
                return;
            }

            Log.Info(this, "Terminated because of error: " + reason);
            veloxAcquisitionState = VeloxAcquisitionState.Idle;

            var ev = new TerminatedEventArgs() { Userdata = m_userdata, AcquisitionType = acquisitionType, Reason = reason };
            // m_userdata is cleared before the event is raised. A handler that calls Start again
            // keeps its new token, and later callbacks for the old run are ignored.
            m_userdata = null;
            Terminated?.Invoke(this, ev);
        }

        /// <summary>
        /// Library stopped callback, also reached after Abort. It is ignored without a pending
        /// token; otherwise it resets the state, logs the seconds since Start (for example 12.5)
        /// and raises Finished.
        /// </summary>
        private void ExternalControl_OnFinished(AcquisitionType acquisitionType)
        {
            if (m_userdata == null)
            {
                return;
            }

            veloxAcquisitionState = VeloxAcquisitionState.Idle;
            var ev = new FinishedEventArgs() { Userdata = m_userdata, AcquisitionType = acquisitionType };
            m_userdata = null;
            Log.Info(this, $"Finished acquisition, it took: {(DateTime.Now - m_startTime).TotalSeconds}");
            Finished?.Invoke(this, ev);
        }

        /// <summary>
        /// Progress callback. It forwards the fraction with the pending userdata and changes
        /// neither the state nor the token.
        /// </summary>
        private void ExternalControl_OnUpdate(AcquisitionType acquisitionType, double progressFraction)
        {
            try
            {
                if (m_userdata == null)
                {
                    return;
                }

                Log.Info(this, $"Update: {progressFraction}");
                var ev = new UpdateEventArgs()
                { Userdata = m_userdata, AcquisitionType = acquisitionType, ProgressFraction = progressFraction };
                Update?.Invoke(this, ev);
            }
            catch (VeloxException e)
            {
                // Only VeloxException from handlers is caught here; any other exception propagates
                // back into the library callback.
                Log.Warning(this, e.Message);
            }
        }
    }
}
