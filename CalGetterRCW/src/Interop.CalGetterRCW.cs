/*
 * Declares COM-visible enumerations for calibration kinds, calibration status, transform
 * directions and magnification record fields, plus the plumbing that routes a COM object's
 * calibration events to .NET delegates. The event provider is built over a container object that
 * it holds only weakly. The first handler added looks up the connection point and creates the sink
 * list. Each add wraps one delegate in its own sink helper, advises it and stores the returned
 * cookie; each remove finds the matching sink, unadvises it, and releases the connection point
 * once the last sink is gone. Adds, removes and Dispose all lock on the provider instance.
 */
namespace CalGetterRCW
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Values start at 1 and have no member for 0, so default(CalibrationTypes) is the unnamed
    /// value 0, not any of these members.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("F65BC680-CE5F-4938-AD2D-EADECBAEF707")]
    public enum CalibrationTypes
    {
        
        eMagnification = 1,
        
        eBeamShift = 2,
        
        eBeamTilt = 3,
        
        eImageShift = 4,
        
        eDiffractionShift = 5,
        
        eStageShift = 6,
        
        eFocusStigmator = 7,
        
        eIlluminatedArea = 8,
        
        eCountToElectrons = 9,
        
        eStageTilt = 10,
        
        eFullStageXLinearization = 11,
        
        eStemCalibration = 12,
        
        eStemFocusCalibration = 13,
        
        eBeamTiltAzimuth = 14,
        
        eStemHardwareCorrection = 15,
    }
    
    /// <summary>
    /// eNotCalibrated is 0, so an uninitialised CalibrationStatus field or
    /// default(CalibrationStatus) reads as eNotCalibrated.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("2053FE9D-DD08-4526-99D0-CC018ABC2E60")]
    public enum CalibrationStatus
    {
        
        eNotCalibrated = 0,
        
        eInvalidCalibration = 1,
        
        eCalibrated = 2,
    }
    
    /// <summary>
    /// Members are numbered 0 to 59 with no gaps and come in pairs named as opposite directions,
    /// even value first: for example, 0 ePixelToBeamShift pairs with 1 eBeamShiftToPixel, and 44
    /// eCondenserStigmatorToPhysical pairs with 45 ePhysicalToCondenserStigmator.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("8B17B8D3-A8F7-4923-8631-A4DABC61B36C")]
    public enum BasicTransformTypes
    {
        
        ePixelToBeamShift = 0,
        
        eBeamShiftToPixel = 1,
        
        eBeamShiftLogToPhys = 2,
        
        eBeamShiftPhysToLog = 3,
        
        ePixelToBeamTilt = 4,
        
        eBeamTiltToPixel = 5,
        
        eBeamTiltLogToPhys = 6,
        
        eBeamTiltPhysToLog = 7,
        
        ePixelToImageShift = 8,
        
        eImageShiftToPixel = 9,
        
        eImageShiftLogToPhys = 10,
        
        eImageShiftPhysToLog = 11,
        
        ePixelToStageShift = 12,
        
        eStageShiftToPixel = 13,
        
        eImageShiftToStageShift = 14,
        
        eStageShiftToImageShift = 15,
        
        ePixelToDiffractionShift = 16,
        
        eDiffractionShiftToPixel = 17,
        
        eDiffractionShiftLogToPhys = 18,
        
        eDiffractionShiftPhysToLog = 19,
        
        eBeamShiftToStageShift = 20,
        
        eStageShiftToBeamShift = 21,
        
        ePixelToStageTilt = 22,
        
        eStageTiltToPixel = 23,
        
        eBeamTiltToStageTilt = 24,
        
        eStageTiltToBeamTilt = 25,
        
        eDiffractionShiftToStageTilt = 26,
        
        eStageTiltToDiffractionShift = 27,
        
        ePhysicalPixelToBeamShift = 28,
        
        eBeamShiftToPhysicalPixel = 29,
        
        ePhysicalPixelToBeamTilt = 30,
        
        eBeamTiltToPhysicalPixel = 31,
        
        ePhysicalPixelToImageShift = 32,
        
        eImageShiftToPhysicalPixel = 33,
        
        ePhysicalPixelToStageShift = 34,
        
        eStageShiftToPhysicalPixel = 35,
        
        ePhysicalPixelToDiffractionShift = 36,
        
        eDiffractionShiftToPhysicalPixel = 37,
        
        ePhysicalPixelToStageTilt = 38,
        
        eStageTiltToPhysicalPixel = 39,
        
        eBeamShiftToImageShift = 40,
        
        eImageShiftToBeamShift = 41,
        
        eBeamTiltToDiffractionShift = 42,
        
        eDiffractionShiftToBeamTilt = 43,
        
        eCondenserStigmatorToPhysical = 44,
        
        ePhysicalToCondenserStigmator = 45,
        
        eObjectiveStigmatorToPhysical = 46,
        
        ePhysicalToObjectiveStigmator = 47,
        
        eDiffractionStigmatorToPhysical = 48,
        
        ePhysicalToDiffractionStigmator = 49,
        
        ePixelToAlignBeamShift = 50,
        
        eAlignBeamShiftToPixel = 51,
        
        eAlignBeamShiftLogToPhys = 52,
        
        eAlignBeamShiftPhysToLog = 53,
        
        eAlignBeamShiftToStageShift = 54,
        
        eStageShiftToAlignBeamShift = 55,
        
        ePhysicalPixelToAlignBeamShift = 56,
        
        eAlignBeamShiftToPhysicalPixel = 57,
        
        eAlignBeamShiftToImageShift = 58,
        
        eImageShiftToAlignBeamShift = 59,
    }
    
    /// <summary>
    /// Members are numbered consecutively from 0 to 13 with no gaps.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("D46D7A24-DF43-4FF3-9AC5-AE36493C8D9F")]
    public enum ActualMagnificationsElements
    {
        
        mnNominalMagnification = 0,
        
        mnCalibratedMagnification = 1,
        
        mnMagnificationIndex = 2,
        
        mnMagnificationMode = 3,
        
        mnMagnificationRotation = 4,
        
        mnCertified = 5,
        
        mnYear = 6,
        
        mnMonth = 7,
        
        mnDay = 8,
        
        mnHour = 9,
        
        mnMinute = 10,
        
        mnSecond = 11,
        
        mnToolMatch = 12,
        
        mnBaseMagnification = 13,
    }
    
    /// <summary>
    /// One instance is created per added handler and passed to IConnectionPoint.Advise as the sink
    /// object; it is hidden from type libraries and exposes no class interface of its own. Only one
    /// of its two delegate fields is set on any instance, depending on which add method created it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICalibrationsEvents_SinkHelper : ICalibrationsEvents
    {
        
        /// <summary>
        /// Left null unless add_OnCalibrationsUpdated created this helper;
        /// remove_OnCalibrationsUpdated matches helpers by this field.
        /// </summary>
        public ICalibrationsEvents_OnCalibrationsUpdatedEventHandler m_OnCalibrationsUpdatedDelegate;
        
        public ICalibrationsEvents_OnToolMatchFormEventHandler m_OnToolMatchFormDelegate;
        
        /// <summary>
        /// Holds the cookie returned by Advise, which Unadvise needs to disconnect exactly this
        /// sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Forwards the event to the stored delegate. A helper created for the other event has a
        /// null delegate here, so the call simply returns.
        /// </summary>
        public void OnCalibrationsUpdated()
        {
            if ((this.m_OnCalibrationsUpdatedDelegate != null))
            {
                this.m_OnCalibrationsUpdatedDelegate();
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Passes Visible through unchanged to the stored delegate, or does nothing if this helper
        /// was created for the other event.
        /// </summary>
        public void OnToolMatchForm(bool Visible)
        {
            if ((this.m_OnToolMatchFormDelegate != null))
            {
                this.m_OnToolMatchFormDelegate(Visible);
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the event provider, creates sinks; the
        /// fields start empty until Advise succeeds.
        /// </summary>
        internal ICalibrationsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnCalibrationsUpdatedDelegate = null;
            this.m_OnToolMatchFormDelegate = null;
        }
    }
    
    internal sealed partial class ICalibrationsEvents_EventProvider : ICalibrationsEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// A weak reference, so the provider does not keep the container alive; Init relies on the
        /// container still existing when the first handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        
        /// <summary>
        /// One entry per successful add. It is null both before Init runs and after the last
        /// handler is removed or Dispose runs.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until Init runs and again after release, which is how the add methods decide
        /// whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Asks the container for the connection point of the event interface identified by g, then
        /// starts an empty sink list. It is called only under the provider lock, from the add
        /// methods, when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // FindConnectionPoint takes the interface identifier by reference, so it is built into
            // a local variable first.
            System.Guid g = new System.Guid(new byte[] {
                        4,
                        135,
                        26,
                        124,
                        206,
                        128,
                        1,
                        72,
                        145,
                        244,
                        151,
                        76,
                        246,
                        130,
                        42,
                        142});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A new list replaces any earlier one, so a provider whose connection point was
            // released can accept handlers again.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call advises a new sink, even for a delegate that is already attached, so adding
        /// the same handler twice gives two sinks and two event calls.
        /// </summary>
        public void add_OnCalibrationsUpdated(ICalibrationsEvents_OnCalibrationsUpdatedEventHandler value)
        {
            ICalibrationsEvents_SinkHelper sinkHelper = default(ICalibrationsEvents_SinkHelper);
            int dwCookie = default(int);
            bool lockTaken = false;
            try
            {
                // The lockTaken overload, paired with the finally block, releases the monitor only
                // if it was actually entered.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new ICalibrationsEvents_SinkHelper();
                dwCookie = 0;
                // If Advise throws, the helper is never added to the list, so the list holds only
                // sinks that have a cookie.
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnCalibrationsUpdatedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes only the first sink whose delegate equals value, so a handler added twice needs
        /// two removes.
        /// </summary>
        public void remove_OnCalibrationsUpdated(ICalibrationsEvents_OnCalibrationsUpdatedEventHandler value)
        {
            int count;
            int index;
            ICalibrationsEvents_SinkHelper sinkHelper = default(ICalibrationsEvents_SinkHelper);
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is attached or the provider has been disposed, and the
                // call does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((ICalibrationsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnCalibrationsUpdatedDelegate != null) 
                                        && sinkHelper.m_OnCalibrationsUpdatedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count was read before RemoveAt, so it still includes the removed
                                // sink. With 3 sinks count is 3 and the loop just stops; with 1
                                // sink count is 1, so the list is now empty and the connection
                                // point is released.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Releasing and nulling the connection point makes the next add
                                // call Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_OnCalibrationsUpdated, but stores the delegate in the
        /// tool-match field, so only OnToolMatchForm reaches it.
        /// </summary>
        public void add_OnToolMatchForm(ICalibrationsEvents_OnToolMatchFormEventHandler value)
        {
            ICalibrationsEvents_SinkHelper sinkHelper = default(ICalibrationsEvents_SinkHelper);
            int dwCookie = default(int);
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                sinkHelper = new ICalibrationsEvents_SinkHelper();
                dwCookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
                sinkHelper.m_dwCookie = dwCookie;
                sinkHelper.m_OnToolMatchFormDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Mirrors remove_OnCalibrationsUpdated, matching sinks by the tool-match delegate field
        /// only.
        /// </summary>
        public void remove_OnToolMatchForm(ICalibrationsEvents_OnToolMatchFormEventHandler value)
        {
            int count;
            int index;
            ICalibrationsEvents_SinkHelper sinkHelper = default(ICalibrationsEvents_SinkHelper);
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null))
                {
                    count = this.m_aEventSinkHelpers.Count;
                    index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            sinkHelper = ((ICalibrationsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnToolMatchFormDelegate != null) 
                                        && sinkHelper.m_OnToolMatchFormDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast means a container that does not implement IConnectionPointContainer fails here,
        /// before any handler is attached.
        /// </summary>
        public ICalibrationsEvents_EventProvider(object container)
        {
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        
        /// <summary>
        /// Disconnects every remaining sink and releases the connection point. If nothing was ever
        /// attached, or everything was already removed, there is nothing to release.
        /// </summary>
        public void Dispose()
        {
            // lock(this) uses the same monitor as the add and remove methods, so Dispose cannot
            // interleave with them.
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list is non-null here because Init sets it together with the connection
                    // point, and the remove and Dispose paths clear the two together.
                    foreach (ICalibrationsEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was released, so a second Dispose call is harmless.
            System.GC.SuppressFinalize(this);
        }
    }
}
