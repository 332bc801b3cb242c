namespace Rendario.XT.Instrument.gen {
    
    
    /// <summary>
    /// Interface _IVacuumPLATypeTest
    ///
    /// UUID: {91FCF2D5-592A-40F6-8E85-6A50C3E8694B}
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("91FCF2D5-592A-40F6-8E85-6A50C3E8694B")]
    [System.Runtime.InteropServices.TypeLibType(((short)(256)))]
    [System.Runtime.InteropServices.InterfaceType(((short)(1)))]
    public interface _IVacuumPLATypeTest {
        
        /// <summary>
        /// This is an InterfaceIsIUnknown COM import, so each method maps to a vtable slot by its
        /// position after the three IUnknown slots. SetValue takes the first slot. Reordering,
        /// inserting or removing members here changes which native function every later call
        /// reaches. InternalCall with no body lets the runtime route the call through the COM
        /// vtable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetValue([System.Runtime.InteropServices.In()] enVacuumPLAType State);
        
        /// <summary>
        /// This is the second vtable slot, so it must stay between SetValue and SetStateByName. The
        /// returned BSTR is freed by the marshaler after it is copied into a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string StateName([System.Runtime.InteropServices.In()] enVacuumPLAType State);
        
        /// <summary>
        /// This is the third vtable slot. The name is marshaled as a BSTR allocated for the call,
        /// and a null string is passed as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// This is the fourth and last vtable slot. Under COM interop the bool is marshaled as a
        /// VARIANT_BOOL by default (-1 for true, 0 for false), not as a one-byte value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateAllowed(
                    [System.Runtime.InteropServices.In()] enVacuumPLAType State, 
                    [System.Runtime.InteropServices.In()] bool Allowed);
    }
    
    /// <summary>
    /// Interface _IVacuumPurgeGasTypeTest
    ///
    /// UUID: {B8652C67-9149-4777-9008-07694E7A7E16}
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.InterfaceType(((short)(1)))]
    [System.Runtime.InteropServices.Guid("B8652C67-9149-4777-9008-07694E7A7E16")]
    [System.Runtime.InteropServices.TypeLibType(((short)(256)))]
    public interface _IVacuumPurgeGasTypeTest {
        
        /// <summary>
        /// The slot layout matches _IVacuumPLATypeTest, but with enVacuumPurgeGasType in place of
        /// enVacuumPLAType. The two interfaces have different IIDs and are not interchangeable
        /// casts. Method order here fixes the vtable slots, so it must not change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetValue([System.Runtime.InteropServices.In()] enVacuumPurgeGasType State);
        
        /// <summary>
        /// This is the second vtable slot. The returned BSTR is copied into a managed string and
        /// then freed by the marshaler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string StateName([System.Runtime.InteropServices.In()] enVacuumPurgeGasType State);
        
        /// <summary>
        /// This is the third vtable slot. The name is passed as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// This is the fourth vtable slot. The bool is marshaled as a VARIANT_BOOL by default under
        /// COM interop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetStateAllowed(
                    [System.Runtime.InteropServices.In()] enVacuumPurgeGasType State, 
                    [System.Runtime.InteropServices.In()] bool Allowed);
    }
    
    /// <summary>
    /// Enum _enAperturesEvents
    /// </summary>
    public enum _enAperturesEvents {
        
        /// <summary>
        /// Fired whenever the list of available positions is changed.
        /// </summary>
        event_AperturesListChanged = 1,
    }
    
    /// <summary>
    /// Enum _enAutoIdleControlEventIDs
    /// </summary>
    public enum _enAutoIdleControlEventIDs {
        
        /// <summary>
        /// Fired when shutdown counter close to shutdown revert current. It gives chance to prepare for the shutdown
        /// revert current.
        /// </summary>
        event_AutoIdleControl_OnGoingIdle = 1,

        /// <summary>
        /// Fired after idle. Automatic idle control service restart is necessary. After restart guns are switched off.
        /// This property is deprecated in release 7.2.0. It is recommended to not use this event. Using this event can
        /// cause unwanted shutdown of electron/ion gun and will clear all calibration values from the gun.
        /// </summary>
        event_AutoIdleControl_OnWentIdle = 2,

        /// <summary>
        /// Fired when detection observe some of the user interaction.
        /// </summary>
        event_AutoIdleControl_OnTimerReset = 3,
    }
    
    /// <summary>
    /// Enum _enAutoLUTEventIDs
    /// </summary>
    public enum _enAutoLUTEventIDs {
        
        /// <summary>
        /// Fired if SystemLutEnable has been changed
        /// </summary>
        event_SystemLutEnableChanged = 1,
    }
    
    /// <summary>
    /// Enum _enAvailableValuesFloatEventIDs
    /// </summary>
    public enum _enAvailableValuesFloatEventIDs {
        
        /// <summary>
        /// Fired if IsValid has been changed
        /// </summary>
        event_AvailableValuesFloat_OnIsValidChanged = 201,
        
        /// <summary>
        /// Fired if allowed values has been changed
        /// </summary>
        event_AvailableValuesFloat_OnAllowedValuesChanged = 202,
    }
    
    /// <summary>
    /// Enum _enBeamCurrentsEventIDs
    /// </summary>
    public enum _enBeamCurrentsEventIDs {
        
        /// <summary>
        /// Fired whenever the list of available beam currents is changed.
        /// </summary>
        event_BeamCurrentsListChanged = 1,
    }
    
    /// <summary>
    /// Enum _enCPBeamEventIDs
    /// </summary>
    public enum _enCPBeamEventIDs {
        
        /// <summary>
        /// Fired if CP Beam State has been changed
        /// </summary>
        event_CPBeamStateChanged = 1,
        
        /// <summary>
        /// Fired if CP Beam Scan Patterning State has been changed
        /// </summary>
        event_CPBeamScanPatterningStateChanged = 2,
        
        /// <summary>
        /// Fired if CP Beam ExpectedBeamCurrents has been changed
        /// </summary>
        event_CPBeamExpectedBeamCurrentsChanged = 3,
    }
    
    /// <summary>
    /// Enum _enCameraResolutionEventIDs
    /// </summary>
    public enum _enCameraResolutionEventIDs {
        
        /// <summary>
        /// Fired if Camera Resolution has been changed
        /// </summary>
        event_CameraResolution_ResolutionChanged = 1,
        
        /// <summary>
        /// Fired if Camera Depth has been changed
        /// </summary>
        event_CameraResolution_DepthChanged = 2,
    }
    
    /// <summary>
    /// Enum _enChargeNeutralizerEventIDs
    /// </summary>
    public enum _enChargeNeutralizerEventIDs {
        
        /// <summary>
        /// Triggered when the device State has changed;
        /// </summary>
        event_OnChargeNeutralizerStateChanged = 1,
    }
    
    /// <summary>
    /// Enum _enDBHeightmapEventIDs
    /// </summary>
    public enum _enDBHeightmapEventIDs {
        
        /// <summary>
        /// Fired if the heightmap data was changed.
        /// </summary>
        event_DBHeightmap_DataChanged = 13,
    }
    
    /// <summary>
    /// Enum _enDBPositioningEventIDs
    /// </summary>
    public enum _enDBPositioningEventIDs {
        
        /// <summary>
        /// Fired if the DB Positioning has been moved. (point is in holder 5-axis coordinates).
        /// </summary>
        event_DBPositioning_PositionChanged = 2,
        
        /// <summary>
        /// Fired if the user limits have been changed.
        /// </summary>
        event_DBPositioning_UserLimitsChanged = 4,
        
        /// <summary>
        /// Fired if the DB Positioning State has been changed. OnKeyChanged will be called only when OnStateChanged is
        /// triggered, because it could happen that someone calls to get this property before OnStateChanged gets fired.
        /// </summary>
        event_DBPositioning_StateChanged = 7,
        
        /// <summary>
        /// Event which can be connected by client to his handler to be notified about minimize/maximize the error message
        /// </summary>
        event_DBPositioning_DBPositioningError = 8,
        
        /// <summary>
        /// Update progress bar for every axis.
        /// </summary>
        event_DBPositioning_ProgressUpdate = 9,
        
        /// <summary>
        /// Fired if position is near limits (for example 300um when limits are 1mm)
        /// </summary>
        event_DBPositioning_ApproachingUserLimit = 11,
        
        /// <summary>
        /// Fired if position is at limits
        /// </summary>
        event_DBPositioning_ReachedUserLimit = 12,
        
        /// <summary>
        /// Fired if the active stage changed.
        /// </summary>
        event_DBPositioning_ActiveStageChanged = 14,
        
        /// <summary>
        /// Fired when the stage transform has changed
        /// </summary>
        event_DBPositioning_TransformChanged = 15,
    }
    
    /// <summary>
    /// Enum _enDetectorEventIDs
    /// </summary>
    public enum _enDetectorEventIDs {
        
        /// <summary>
        /// Triggered when the detector description has been changed. This event is thrown in the main thread
        /// </summary>
        event_OnDetectorDescriptionChanged = 1,
        
        /// <summary>
        /// Triggered when the detector selectable state has been changed; sets the state of the button this.btnSelect
        /// clickable / not clickable This event is thrown in the main thread
        /// </summary>
        event_OnDetectorSelectableChanged = 2,
        
        /// <summary>
        /// Triggered when the detector enabled state has been changed; Used on the UI to change the border of the detector
        /// that is selected. This event is thrown in the main thread
        /// </summary>
        event_OnDetectorEnabledChanged = 3,
    }
    
    /// <summary>
    /// Enum _enEdsTraceSource
    /// </summary>
    public enum _enEdsTraceSource {
        
        /// <summary>
        /// Numbering starts at 1, so default(_enEdsTraceSource) is 0 and matches no named member.
        /// An uninitialised field therefore holds no valid source.
        /// </summary>
        adc0 = 1,
        
        /// <summary>
        /// The adc members run 1 to 4 in order. The channel index is the value minus 1, so adc1 is
        /// 2.
        /// </summary>
        adc1 = 2,
        
        adc2 = 3,
        
        adc3 = 4,
        
        /// <summary>
        /// The values continue without gaps after the adc members, up to 8.
        /// </summary>
        hpdOutput = 5,
        
        ErrorSignalBilateralFilter = 6,
        
        Fir1Output = 7,
        
        Fir2Output = 8,
    }
    
    /// <summary>
    /// Enum _enExternalModeSettingsEventIDs
    /// </summary>
    public enum _enExternalModeSettingsEventIDs {
        
        /// <summary>
        /// Fired if External Mode has been updated
        /// </summary>
        event_ExternalModeSettings_ResolutionChanged = 1,
    }
    
    /// <summary>
    /// Enum _enFibSourceEventIDs
    /// </summary>
    public enum _enFibSourceEventIDs {
        
        /// <summary>
        /// Event which is triggered when FEG Source crosses SAFE_START_LIMIT or CURRENT_DROP_LIMIT which indicates HEAT
        /// operation is required to recover LOE. The detail specification of the trigger can be found from ASL OCDR 2011
        /// document
        /// </summary>
        event_HeatAlert = 1,
    }
    
    /// <summary>
    /// Enum _enFilterEventIDs
    /// </summary>
    public enum _enFilterEventIDs {
        
        /// <summary>
        /// Fired if Type has been changed
        /// </summary>
        event_Filter_TypeChanged = 1,
        
        /// <summary>
        /// Fired if Parameter has been changed
        /// </summary>
        event_Filter_SettingsChanged = 2,
        
        /// <summary>
        /// Fired if NumberOfFrames has been changed. This event is fired after filter parameters has been changed.
        /// </summary>
        event_Filter_NumberOfFramesChanged = 3,
        
        /// <summary>
        /// Fired if Controllable has been changed. This event is fired when control permission to this filter has been
        /// changed.
        /// </summary>
        event_Filter_ControllableChanged = 4,
        
        /// <summary>
        /// Fired if Filter has been restarted
        /// </summary>
        event_Filter_FilterRestarted = 5,
    }
    
    /// <summary>
    /// Enum _enFullFrameSettingsEventIDs
    /// </summary>
    public enum _enFullFrameSettingsEventIDs {
        
        /// <summary>
        /// Fired if Full Frame has been updated
        /// </summary>
        event_FullFrameSettings_ResolutionChanged = 1,
    }
    
    /// <summary>
    /// Enum _enGISEventIDs
    /// </summary>
    public enum _enGISEventIDs {
        
        /// <summary>
        /// Triggered when the device State has changed;
        /// </summary>
        event_OnGISStateChanged = 1,
    }
    
    /// <summary>
    /// Enum _enGISPortEventIDs
    /// </summary>
    public enum _enGISPortEventIDs {
        
        /// <summary>
        /// Triggered when the GIS Port Needle State has changed;
        /// </summary>
        event_OnGISPortNeedleStateChanged = 1,
        
        /// <summary>
        /// Triggered when the GIS Port Heater State has changed;
        /// </summary>
        event_OnGISPortHeaterStateChanged = 2,
        
        /// <summary>
        /// Triggered when the GIS Port Heater Progress has changed;
        /// </summary>
        event_OnGISPortHeaterProgressChanged = 3,
        
        /// <summary>
        /// Triggered when the GIS Port Valve State has changed;
        /// </summary>
        event_OnGISPortValveStateChanged = 4,
        
        /// <summary>
        /// Triggered when the GIS Port State has changed;
        /// </summary>
        event_OnGISPortStateChanged = 5,
        
        /// <summary>
        /// Triggered when the GIS Port lifetime has changed;
        /// </summary>
        event_OnGISPortLifeTimeChanged = 6,
    }
    
    /// <summary>
    /// Enum _enIRDetectorEventIDs
    /// </summary>
    public enum _enIRDetectorEventIDs {
        
        /// <summary>
        /// Triggered when the AutoContrastEnable has changed
        /// </summary>
        event_AutoContrastEnableChanged = 100,
        
        /// <summary>
        /// Triggered when the AutoContrastContinuous has changed
        /// </summary>
        event_AutoContrastContinuousChanged = 101,
        
        /// <summary>
        /// Triggered when the IrBackgroundCorrectionState has changed;
        /// </summary>
        event_BackgroundCorrectionStateChanged = 102,
        
        /// <summary>
        /// Triggered when the IR BackgroundCorrection has changed;
        /// </summary>
        event_BackgroundCorrectionChanged = 103,
    }
    
    /// <summary>
    /// Enum _enImageDataSourceEventIDs
    /// </summary>
    public enum _enImageDataSourceEventIDs {
        
        /// <summary>
        /// Triggered when the state has changed
        /// </summary>
        event_DataSource_StateChanged = 1,
        
        /// <summary>
        /// Triggered when a new detector is attached.
        /// </summary>
        event_DataSource_AttachedDetectorChanged = 2,
        
        /// <summary>
        /// Triggered when the detector application has changed.
        /// </summary>
        event_DataSource_DetectorApplicationChanged = 3,
        
        /// <summary>
        /// Triggered when the attached image has changed
        /// </summary>
        event_DataSource_AttachedImageChanged = 4,
        
        /// <summary>
        /// Triggered when controllable of this data source change
        /// </summary>
        event_DataSource_ControllableChanged = 5,
        
        /// <summary>
        /// Triggered when the startable state has changed
        /// </summary>
        event_DataSource_StartableChanged = 6,
        
        /// <summary>
        /// Triggered when the DriftCorrected state has changed
        /// </summary>
        event_DataSource_DriftCorrectedChanged = 7,
    }
    
    /// <summary>
    /// Enum _enInstrumentEventIDs
    /// </summary>
    public enum _enInstrumentEventIDs {
        
        /// <summary>
        /// This event is triggered when State of instrument is changed
        /// </summary>
        event_OnInstrumentStateChanged = 1,
        
        /// <summary>
        /// This event is triggered when instrument is locked
        /// </summary>
        event_OnInstrumentLocked = 2,
        
        /// <summary>
        /// This event is triggered when instrument is unlocked
        /// </summary>
        event_OnInstrumentUnlocked = 3,
        
        /// <summary>
        /// This event is triggered when a client opens a Connect call
        /// </summary>
        event_OnInstrumentClientConnect = 4,
        
        /// <summary>
        /// This event is triggered when a client disconnects
        /// </summary>
        event_OnInstrumentClientDisconnect = 5,
    }
    
    /// <summary>
    /// Enum _enInterlacedSpiGrabFrameEventIDs
    /// </summary>
    public enum _enInterlacedSpiGrabFrameEventIDs {
        
        /// <summary>
        /// Fired if interlaced SpiGrabFrame processing has been finished.
        /// </summary>
        event_InterlacedSpiGrabFrame_Finished = 100,
    }
    
    /// <summary>
    /// Enum _enLineModeSettingsEventIDs
    /// </summary>
    public enum _enLineModeSettingsEventIDs {
        
        /// <summary>
        /// Fired if Line Mode has been updated
        /// </summary>
        event_LineModeSettings_ResolutionChanged = 1,
        
        /// <summary>
        /// Fired if Line Mode position has been updated
        /// </summary>
        event_LineModeSettings_PositionChanged = 2,
    }
    
    /// <summary>
    /// Enum _enLoadLockEventIDs
    /// </summary>
    public enum _enLoadLockEventIDs {
        
        /// <summary>
        /// Triggered when the LoadLock State has changed;
        /// </summary>
        event_LoadLockStateChanged = 1,
        
        /// <summary>
        /// Triggered when the Running Action has changed;
        /// </summary>
        event_LoadLockRunningActionChanged = 2,
        
        /// <summary>
        /// Triggered when the Nav Cam is ready;
        /// </summary>
        event_LoadLockNavCamReady = 3,
    }
    
    /// <summary>
    /// Enum _enManualExchangeDeviceEventIDs
    /// </summary>
    public enum _enManualExchangeDeviceEventIDs {
        
        /// <summary>
        /// Triggered when the manual exchange State has changed;
        /// </summary>
        ManualExchangeDeviceEventIds_ManualExchangeStateChanged = 1,
        
        /// <summary>
        /// Triggered when the manual exchange chamber Vent command state has changed;
        /// </summary>
        ManualExchangeDeviceEventIds_VentCommandStateChanged = 2,
        
        /// <summary>
        /// Triggered when the manual exchange chamber Pump command state has changed;
        /// </summary>
        ManualExchangeDeviceEventIds_PumpCommandStateChanged = 3,
    }
    
    /// <summary>
    /// Enum _enManualLoaderEventIDs
    /// </summary>
    public enum _enManualLoaderEventIDs {
        
        /// <summary>
        /// Triggered when the manual loader state has changed;
        /// </summary>
        event_ManualLoaderStateChanged = 1,
    }
    
    /// <summary>
    /// Enum _enMessageListEventIDs
    /// </summary>
    public enum _enMessageListEventIDs {
        
        /// <summary>
        /// Event is triggered when message list get new entry.
        /// </summary>
        event_OnMessageListEntryAdded = 1,
        
        /// <summary>
        /// Event is triggered when any list entry is retracted.
        /// </summary>
        event_OnMessageListEntryRetracted = 2,
        
        /// <summary>
        /// Event is triggered when the list is emptied.
        /// </summary>
        event_OnMessageListEmptied = 3,
    }
    
    /// <summary>
    /// Enum _enMixParametersEventIDs
    /// </summary>
    public enum _enMixParametersEventIDs {
        
        /// <summary>
        /// Fired if the mix type has been changed
        /// </summary>
        event_OnMixTypeChanged = 1,
        
        /// <summary>
        /// Fired if a mix source has been changed
        /// </summary>
        event_OnMixSourcesChanged = 2,
        
        /// <summary>
        /// Fired if a mix ratio has been changed
        /// </summary>
        event_OnMixSourceRatioChanged = 3,
        
        /// <summary>
        /// Fired if a mix color has been changed
        /// </summary>
        event_OnMixSourceColorBlackChanged = 4,
        
        /// <summary>
        /// Fired if a mix color has been changed
        /// </summary>
        event_OnMixSourceColorWhiteChanged = 5,
        
        /// <summary>
        /// Fired if invert mixed display has been changed
        /// </summary>
        event_OnMixSourceInvertedChanged = 6,
    }
    
    /// <summary>
    /// Enum _enNanochemixGasEventIDs
    /// </summary>
    public enum _enNanochemixGasEventIDs {
        
        /// <summary>
        /// Fired if gas state of NanochemixGas has been changed
        /// </summary>
        event_NanochemixGas_StateChanged = 1,
        
        /// <summary>
        /// Fired if Controllable value of NanochemixGas has been changed
        /// </summary>
        event_NanochemixGas_ControllableChanged = 2,
    }
    
    /// <summary>
    /// Enum _enNanochemixNozzleEventIDs
    /// </summary>
    public enum _enNanochemixNozzleEventIDs {
        
        /// <summary>
        /// Fired if Extension State can be changed.
        /// </summary>
        event_NanochemixNozzle_StateChanged = 1,
        
        /// <summary>
        /// Fired if Controllable value has been changed.
        /// </summary>
        event_NanochemixNozzle_ControllableChanged = 2,
    }
    
    /// <summary>
    /// Enum _enNocEventIDs
    /// </summary>
    public enum _enNocEventIDs {
        
        /// <summary>
        /// Fired if NOC button pressed in microscope
        /// </summary>
        event_Noc_ButtonStateChanged = 100,
        
        /// <summary>
        /// Fired if NOC was moved from/to working position
        /// </summary>
        event_Noc_WorkingPositionChanged = 101,
    }
    
    /// <summary>
    /// Enum _enOmniProbeEventIDs
    /// </summary>
    public enum _enOmniProbeEventIDs {
        
        /// <summary>
        /// Fired if OmniProbe state has changed.
        /// </summary>
        event_OmniProbeStateChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterAreaCalculationEventIDs
    /// </summary>
    public enum _enParameterAreaCalculationEventIDs {
        
        /// <summary>
        /// Event IDs cross the COM boundary as plain integers. Each _enParameter*EventIDs enum uses
        /// 1 for its value-changed event, so the number only identifies the event together with the
        /// parameter that raised it.
        /// </summary>
        event_OnParameterAreaCalculationValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterAxesMask2EventIDs
    /// </summary>
    public enum _enParameterAxesMask2EventIDs {
        
        /// <summary>
        /// The value 1 repeats the one used by the other parameter event enums. It is only unique
        /// per source.
        /// </summary>
        event_OnParameterAxesMask2ValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterCircularScanDirectionEventIDs
    /// </summary>
    public enum _enParameterCircularScanDirectionEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums. Dispatch must also check the
        /// sender.
        /// </summary>
        event_OnParameterCircularScanDirectionValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterCircularScanTypeEventIDs
    /// </summary>
    public enum _enParameterCircularScanTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterCircularScanTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterDBBeamTypeEventIDs
    /// </summary>
    public enum _enParameterDBBeamTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterDBBeamTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterEndpointAlgorithmTypeEventIDs
    /// </summary>
    public enum _enParameterEndpointAlgorithmTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterEndpointAlgorithmTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterEndpointSignalTypeEventIDs
    /// </summary>
    public enum _enParameterEndpointSignalTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterEndpointSignalTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterEndpointTypeEventIDs
    /// </summary>
    public enum _enParameterEndpointTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterEndpointTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterFillStyleEventIDs
    /// </summary>
    public enum _enParameterFillStyleEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterFillStyleValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterMillModeEventIDs
    /// </summary>
    public enum _enParameterMillModeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterMillModeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterPolygonScanTypeEventIDs
    /// </summary>
    public enum _enParameterPolygonScanTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterPolygonScanTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterPositionEventIDs
    /// </summary>
    public enum _enParameterPositionEventIDs {
        
        /// <summary>
        /// Fired if the position parameter value has been changed
        /// </summary>
        event_OnParameterPositionValueChanged = 1,
        
        /// <summary>
        /// Fired if the position parameter Accessible has been changed
        /// </summary>
        event_OnParameterPositionAccessibleChanged = 10,
    }
    
    /// <summary>
    /// Enum _enParameterRCSScanMethodEventIDs
    /// </summary>
    public enum _enParameterRCSScanMethodEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterRCSScanMethodValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterRectangularScanDirectionEventIDs
    /// </summary>
    public enum _enParameterRectangularScanDirectionEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterRectangularScanDirectionValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterRectangularScanTypeEventIDs
    /// </summary>
    public enum _enParameterRectangularScanTypeEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterRectangularScanTypeValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enParameterScanDirectionEventIDs
    /// </summary>
    public enum _enParameterScanDirectionEventIDs {
        
        /// <summary>
        /// The value 1 is shared with the other parameter event enums.
        /// </summary>
        event_OnParameterScanDirectionValueChanged = 1,
    }
    
    /// <summary>
    /// Enum _enPatternEnginesEventIDs
    /// </summary>
    public enum _enPatternEnginesEventIDs {
        
        /// <summary>
        /// Fired if State has been changed
        /// </summary>
        event_PatternEnginesStateChanged = 1,
    }
    
    /// <summary>
    /// Enum _enPatternListEventIDs
    /// </summary>
    public enum _enPatternListEventIDs {
        
        /// <summary>
        /// The event is fired after a pattern has been added to the pattern list
        /// </summary>
        event_OnPatternListPatternAdded = 1,
        
        /// <summary>
        /// The event is fired after a pattern has been removed from the pattern list
        /// </summary>
        event_OnPatternListPatternRemoved = 2,
    }
    
    /// <summary>
    /// Enum _enPatternPointsEventIDs
    /// </summary>
    public enum _enPatternPointsEventIDs {
        
        /// <summary>
        /// This event is fired after points have been added to a pattern.
        /// </summary>
        event_OnPatternPointsAdded = 1,
        
        /// <summary>
        /// This event is fired after points have been removed from a pattern.
        /// </summary>
        event_OnPatternPointsRemoved = 2,
        
        /// <summary>
        /// This event is fired after the X-coordinate of a point have changed
        /// </summary>
        event_OnPatternPointsPositionXChanged = 3,
        
        /// <summary>
        /// This event is fired after the Y-coordinate of a point have changed
        /// </summary>
        event_OnPatternPointsPositionYChanged = 4,
    }
    
    /// <summary>
    /// Enum _enPatternShapeEventIDs
    /// </summary>
    public enum _enPatternShapeEventIDs {
        
        /// <summary>
        /// The event is fired if a shape error is occurred
        /// </summary>
        event_OnPatternShapeError = 1,
        
        /// <summary>
        /// The event is fired if a shape state has changed
        /// </summary>
        event_OnPatternShapeStateChanged = 2,
    }
    
    /// <summary>
    /// Enum _enPatterningEngineEventIDs
    /// </summary>
    public enum _enPatterningEngineEventIDs {
        
        /// <summary>
        /// The event is fired if active engines state has changes.
        /// </summary>
        event_PatternEngineStateChanged = 1,
        
        /// <summary>
        /// The event is fired when progress value of active engines has changed.
        /// </summary>
        event_PatternEngineProgressChanged = 2,
        
        /// <summary>
        /// The event is fired if the active pattern has changed.
        /// </summary>
        event_PatternEngineActivePatternChanged = 3,
        
        /// <summary>
        /// The event is fired when active patterns progress value has changed.
        /// </summary>
        event_PatternEnginePatternProgressChanged = 4,
        
        /// <summary>
        /// The event is fired if the remaining time has been changed. This event is valid for CleaningCrossSection pattern
        /// only, may be used to display the milling time.
        /// </summary>
        event_PatternEngineRemainingTimeChanged = 5,
        
        /// <summary>
        /// Progress value of inter line of the CleaningCrossSection pattern
        /// </summary>
        event_PatternEngineCleaningCrossSectionInterLineProgressChanged = 6,
        
        /// <summary>
        /// Progress value of intra line of the CleaningCrossSection pattern
        /// </summary>
        event_PatternEngineCleaningCrossSectionIntraLineProgressChanged = 7,
        
        /// <summary>
        /// Fired if the next line of CleaningCrossSection pattern wants to be milled before the current line has been
        /// milled
        /// </summary>
        event_PatternEngineCleaningCrossSectionForcedToNextLine = 8,
        
        /// <summary>
        /// Value 9 fills the slot between 8 and 10. IDs in this enum run 1 to 13 with no gaps, so a
        /// new event needs 14 or above.
        /// </summary>
        event_PatternEngineElapsedTimeChanged = 9,
        
        /// <summary>
        /// Fired if milling of CleaningCrossSection pattern is forced back to the previous line
        /// </summary>
        event_PatternEngineCleaningCrossSectionForcedToPreviousLine = 10,
        
        /// <summary>
        /// The event is fired when float progress value of active patterns has changed.
        /// </summary>
        event_PatternEnginePatternProgressFloatChanged = 11,
        
        /// <summary>
        /// Fired if the count of pattern passes has changed.
        /// </summary>
        event_PatternEnginePatternPassesDoneChanged = 12,
        
        /// <summary>
        /// Fired if endpoint detector detects an endpoint
        /// </summary>
        event_PatternEngineEndpointDetected = 13,
    }
    
    /// <summary>
    /// Enum _enPatterningEventIDs
    /// </summary>
    public enum _enPatterningEventIDs {
        
        /// <summary>
        /// The event is fired if patterning state has changed.
        /// </summary>
        event_PatterningStateChanged = 1,
        
        /// <summary>
        /// The event is fired when the active pattern engine has changed.
        /// </summary>
        event_ActivePatternEngineChanged = 2,
    }
    
    /// <summary>
    /// Enum _enReducedAreaSettingsEventIDs
    /// </summary>
    public enum _enReducedAreaSettingsEventIDs {
        
        /// <summary>
        /// Fired if Resolution has been changed.
        /// </summary>
        event_ReducedAreaSettings_ResolutionChanged = 1,

        /// <summary>
        /// Fired if position has been changed.
        /// </summary>
        event_ReducedAreaSettings_PositionChanged = 2,
    }
    
    /// <summary>
    /// Enum _enScanningEventIDs
    /// </summary>
    public enum _enScanningEventIDs {
        
        /// <summary>
        /// Fired if State has been changed
        /// </summary>
        event_Scanning_ScanPatternStateChanged = 1,

        /// <summary>
        /// Fired if Resolution has been changed.
        /// </summary>
        event_Scanning_ResolutionChanged = 2,

        /// <summary>
        /// Fired if ResolutionControllable has been changed
        /// </summary>
        event_Scanning_ResolutionControllableChanged = 3,
    }
    
    /// <summary>
    /// Enum _enSegmentEventIDs
    /// </summary>
    public enum _enSegmentEventIDs {
        
        /// <summary>
        /// This event is triggered when enabled state of one segment changes.
        /// </summary>
        event_OnEnableChanged = 1,
        
        /// <summary>
        /// This event is triggered when polarity of one segment changes.
        /// </summary>
        event_OnPolarityChanged = 2,
    }
    
    /// <summary>
    /// Enum _enSpecimenExchangeEventIDs
    /// </summary>
    public enum _enSpecimenExchangeEventIDs {
        
        /// <summary>
        /// Triggered when the Specimen Exchange State has changed;
        /// </summary>
        event_SpecimenExchange_StateChanged = 1,
        
        /// <summary>
        /// Triggered when the Specimen Exchange Controllable has changed;
        /// </summary>
        event_SpecimenExchange_ControllableChanged = 2,
        
        /// <summary>
        /// Triggered when a new sample has been put on the stage;
        /// </summary>
        event_SpecimenExchange_SelectSampleType = 3,
    }
    
    /// <summary>
    /// Enum _enSpotModeSettingsEventIDs
    /// </summary>
    public enum _enSpotModeSettingsEventIDs {
        
        /// <summary>
        /// Fired if Spot Mode position has been updated
        /// </summary>
        event_SpotModeSettings_PositionChanged = 1,
    }
    
    /// <summary>
    /// Enum enAccountingReportSeverity
    /// </summary>
    public enum enAccountingReportSeverity {
        
        /// <summary>
        /// Information
        /// </summary>
        enAccountingReportSeverity_Info = 0,
        
        /// <summary>
        /// Warning
        /// </summary>
        enAccountingReportSeverity_Warning = 1,
        
        /// <summary>
        /// Error
        /// </summary>
        enAccountingReportSeverity_Error = 2,
    }
    
    /// <summary>
    /// Enum enActiveStageEvents
    /// </summary>
    public enum enActiveStageEvents {
        
        /// <summary>
        /// Fired whenever the ActiveStage property is changed.
        /// </summary>
        event_ActiveStage_Changed = 1,
    }
    
    /// <summary>
    /// Enum enActiveStageState
    /// </summary>
    public enum enActiveStageState {
        
        /// <summary>
        /// This is 0, so default(enActiveStageState) is BulkStage. An unset value reads as the bulk
        /// stage.
        /// </summary>
        enActiveStageState_BulkStage = 0,
        
        /// <summary>
        /// Only two states are named. Any other integer received over COM casts without error but
        /// matches neither.
        /// </summary>
        enActiveStageState_Compustage = 1,
    }
    
    /// <summary>
    /// Enum enAlignmentProcedureEvents
    /// </summary>
    public enum enAlignmentProcedureEvents {
        
        /// <summary>
        /// This event is triggered once when alignment procedure becomes allowed or not allowed.
        /// </summary>
        event_OnAllowedChanged = 1,
        
        /// <summary>
        /// This event is triggered once when alignment procedure progress to the next step.
        /// </summary>
        event_OnCurrentStepChanged = 2,
    }
    
    /// <summary>
    /// Enum enAutoFunctionLoggingLevel
    /// </summary>
    public enum enAutoFunctionLoggingLevel {
        
        /// <summary>
        /// No logging
        /// </summary>
        enAutoFunctionLogNone = 0,
        
        /// <summary>
        /// Logging enabled, log results on failure only
        /// </summary>
        enAutoFunctionLogResultsOnFailure = 1,
        
        /// <summary>
        /// Logging enabled, log results and images on failure only
        /// </summary>
        enAutoFunctionLogResultsAndImagesOnFailure = 2,
        
        /// <summary>
        /// Logging enabled, log results always
        /// </summary>
        enAutoFunctionLogResultsAlways = 3,
        
        /// <summary>
        /// Logging enabled, log results and images always
        /// </summary>
        enAutoFunctionLogResultsAndImagesAlways = 4,
    }
    
    /// <summary>
    /// Enum enAutomaticQuickFlipHolderState
    /// </summary>
    public enum enAutomaticQuickFlipHolderState {
        
        /// <summary>
        /// The holder state is currently unknown
        /// </summary>
        enAutomaticQuickFlipHolderStateUnknown = 0,
        
        /// <summary>
        /// The holder has always been manually put into a vertical orientation. This requires a different loading
        /// procedure.
        /// </summary>
        enAutomaticQuickFlipHolderStateVertical = 1,
        
        /// <summary>
        /// The holder is in a horizontal orientation. It can be positioned at the working distance.
        /// </summary>
        enAutomaticQuickFlipHolderStateHorizontal = 2,
        
        /// <summary>
        /// No holder is present in the holder lock.
        /// </summary>
        enAutomaticQuickFlipHolderStateNotPresent = 3,
    }
    
    /// <summary>
    /// Enum enAutomaticQuickFlipSocketState
    /// </summary>
    public enum enAutomaticQuickFlipSocketState {
        
        /// <summary>
        /// The state is not known (yet)
        /// </summary>
        enAutomaticQuickFlipSocketStateUnknown = 0,
        
        /// <summary>
        /// The socket is currently rotating to a vertical orientation
        /// </summary>
        enAutomaticQuickFlipSocketStateRotatingVertical = 1,
        
        /// <summary>
        /// The socket has stopped in a vertical orientation
        /// </summary>
        enAutomaticQuickFlipSocketStateVertical = 2,
        
        /// <summary>
        /// The socket is currently rotating to a horizontal orientation
        /// </summary>
        enAutomaticQuickFlipSocketStateRotatingHorizontal = 3,
        
        /// <summary>
        /// The socket has stopped in a horizontal orientation
        /// </summary>
        enAutomaticQuickFlipSocketStateHorizontal = 4,
    }
    
    /// <summary>
    /// Enum enAxisIndexType
    /// </summary>
    public enum enAxisIndexType {
        
        /// <summary>
        /// Each index is the bit position of the matching flag in enAxisMaskType. 1 &lt;&lt;
        /// (int)x_axis gives 1, which is enPosXAxis.
        /// </summary>
        x_axis = 0,
        
        /// <summary>
        /// 1 &lt;&lt; 1 gives 2, which is enPosYAxis. OR with x gives 3, which is enPosXYAxes.
        /// </summary>
        y_axis = 1,
        
        /// <summary>
        /// 1 &lt;&lt; 2 gives 4, which is enPosZAxis.
        /// </summary>
        z_axis = 2,
        
        /// <summary>
        /// 1 &lt;&lt; 3 gives 8, which is enPosTiltAxis.
        /// </summary>
        t_axis = 3,
        
        /// <summary>
        /// 1 &lt;&lt; 4 gives 16, which is enPosRotAxis.
        /// </summary>
        r_axis = 4,
        
        /// <summary>
        /// 1 &lt;&lt; 5 gives 32, which is enPosBetaTiltAxis. ORing all six indices gives 63, which
        /// is enPosAllAxes. A new index would lie outside that mask.
        /// </summary>
        b_axis = 5,
    }
    
    /// <summary>
    /// Enum enAxisMaskType
    /// </summary>
    public enum enAxisMaskType {
        
        /// <summary>
        /// No axis involved
        /// </summary>
        enPosNoAxis = 0,
        
        /// <summary>
        /// X-axis
        /// </summary>
        enPosXAxis = 1,
        
        /// <summary>
        /// Y-axis
        /// </summary>
        enPosYAxis = 2,
        
        /// <summary>
        /// X- and Y-axis
        /// </summary>
        enPosXYAxes = 3,
        
        /// <summary>
        /// Z-axis
        /// </summary>
        enPosZAxis = 4,
        
        /// <summary>
        /// Tilt axis
        /// </summary>
        enPosTiltAxis = 8,
        
        /// <summary>
        /// Rotation axis
        /// </summary>
        enPosRotAxis = 16,
        
        /// <summary>
        /// Beta tilt axis
        /// </summary>
        enPosBetaTiltAxis = 32,
        
        /// <summary>
        /// X, Y, Z, T, R and beta tilt axes
        /// </summary>
        enPosAllAxes = 63,
    }
    
    /// <summary>
    /// Enum enBeamAngleTypeForCP2
    /// </summary>
    public enum enBeamAngleTypeForCP2 {
        
        /// <summary>
        /// The values rise with the name, from Low at 0 to High at 2, so numeric comparison keeps
        /// the Low &lt; Medium &lt; High order. Low is also the default value.
        /// </summary>
        enBeamAngleTypeForCP2Low = 0,
        
        /// <summary>
        /// Medium sits between Low and High, so inserting a level would force renumbering.
        /// </summary>
        enBeamAngleTypeForCP2Medium = 1,
        
        /// <summary>
        /// High is the largest value. The range is 0 to 2.
        /// </summary>
        enBeamAngleTypeForCP2High = 2,
    }
    
    /// <summary>
    /// Enum enBeamOnEdgeEventIDs
    /// </summary>
    public enum enBeamOnEdgeEventIDs {
        
        /// <summary>
        /// The event is fired when beam on edge parameters like SamplesPerPixel, LineWidth, NumberOfLines, LineDistance
        /// and WindowingFunction have been changed. The event is fired before, that the IsRunning property has been set to
        /// false.
        /// </summary>
        event_BeamOnEdge_ParameterChanged = 0,
        
        /// <summary>
        /// The event is fired when scanning for beam on edge has been started.
        /// </summary>
        event_BeamOnEdge_ScanStart = 1,
        
        /// <summary>
        /// The event is fired when scanning for beam on edge has been stopped.
        /// </summary>
        event_BeamOnEdge_ScanStop = 2,
    }
    
    /// <summary>
    /// Enum enBeamOnEdgeWindowingFunction
    /// </summary>
    public enum enBeamOnEdgeWindowingFunction {
        
        /// <summary>
        /// None is 0, so an unset value means no windowing.
        /// </summary>
        enBeamOnEdgeWindowingFunction_None = 0,
        
        /// <summary>
        /// Hanning is the only named windowing function.
        /// </summary>
        enBeamOnEdgeWindowingFunction_Hanning = 1,
    }
    
    /// <summary>
    /// Enum enBeamScanPatternState
    /// </summary>
    public enum enBeamScanPatternState {
        
        /// <summary>
        /// Beam is currently idle.
        /// </summary>
        enBeamStateIdle = 0,
        
        /// <summary>
        /// Beam is currently scanning an image frame.
        /// </summary>
        enBeamStateScanning = 1,
        
        /// <summary>
        /// Beam is currently executing a patterning job.
        /// </summary>
        enBeamStatePatterning = 2,
    }
    
    /// <summary>
    /// Enum enBeamSpiRtmState
    /// </summary>
    public enum enBeamSpiRtmState {
        
        /// <summary>
        /// currently no grab frame command running.
        /// </summary>
        enBeamStateNone = 0,
        
        /// <summary>
        /// Currently SPI grab frame command is running.
        /// </summary>
        enBeamStateSpi = 1,
        
        /// <summary>
        /// Currently hardware RTM is running.
        /// </summary>
        enBeamStateHwRtm = 2,
        
        /// <summary>
        /// Currently software RTM is running.
        /// </summary>
        enBeamStateSwRtm = 3,
    }
    
    /// <summary>
    /// Enum enBeamState
    /// </summary>
    public enum enBeamState {
        
        /// <summary>
        /// Off is 0, so default(enBeamState) reads as Off.
        /// </summary>
        enBeamStateOff = 0,

        /// <summary>
        /// Values 1 to 3 are in the order Starting, Ramping, Ready. A range test such as state &lt;
        /// Ready only holds while this order stays.
        /// </summary>
        enBeamStateStarting = 1,

        /// <summary>
        /// Ramping lies between Starting and Ready.
        /// </summary>
        enBeamStateRamping = 2,

        /// <summary>
        /// Ready is 3, and values above it are Offline and Error, not further progress. Ordering
        /// tests must not treat them as "beyond ready".
        /// </summary>
        enBeamStateReady = 3,

        /// <summary>
        /// Offline is 4 and follows Ready numerically, but it is not a later stage of startup.
        /// </summary>
        enBeamStateOffline = 4,

        /// <summary>
        /// Error is the highest value, at 5.
        /// </summary>
        enBeamStateError = 5,
    }
    
    /// <summary>
    /// Enum enBeamType
    /// </summary>
    public enum enBeamType {
        
        /// <summary>
        /// Electron beam
        /// </summary>
        enPosEBeam = 0,
        
        /// <summary>
        /// Ion beam
        /// </summary>
        enPosIBeam = 1,
        
        /// <summary>
        /// Infrared beam
        /// </summary>
        enPosIRBeam = 2,
    }
    
    /// <summary>
    /// Enum enBulkStageDeviceEvents
    /// </summary>
    public enum enBulkStageDeviceEvents {
        
        /// <summary>
        /// Fired whenever the State property is changed.
        /// </summary>
        event_BulkStage_StateChanged = 1,
        
        /// <summary>
        /// Fired whenever the HomedAxes property is changed.
        /// </summary>
        event_BulkStage_HomedAxesChanged = 2,
        
        /// <summary>
        /// Fired whenever the LockedAxes property is changed.
        /// </summary>
        event_BulkStage_LockedAxesChanged = 3,
        
        /// <summary>
        /// Fired whenever the HomableAxes property is changed.
        /// </summary>
        event_BulkStage_HomeableAxesChanged = 4,
        
        /// <summary>
        /// Fired whenever the HomingInProgress property is changed.
        /// </summary>
        event_BulkStage_HomingInProgressChanged = 5,
        
        /// <summary>
        /// Fired whenever the HomingProgress property is changed.
        /// </summary>
        event_BulkStage_HomingProgressChanged = 6,
    }
    
    /// <summary>
    /// Enum enCADPositionsEvents
    /// </summary>
    public enum enCADPositionsEvents {
        
        /// <summary>
        /// Fired whenever any parameter of the CADPositions collection is changed. Included the clear of the collection.
        /// </summary>
        CADPositionsCollectionChanged = 1,
    }
    
    /// <summary>
    /// Enum enChargeNeutralizerState
    /// </summary>
    public enum enChargeNeutralizerState {
        
        /// <summary>
        /// State of the device cannot be determined (due to a device error or there was no reply from the device)
        /// </summary>
        enStateUnknown = -2,
        
        /// <summary>
        /// The device is in an offline state, commands sent to it cause an &quot;Failsafe Relay is off&quot; error
        /// </summary>
        enStateOffline = -1,
        
        /// <summary>
        /// The neutralizer is powered off
        /// </summary>
        enStateOff = 1,
        
        /// <summary>
        /// The neutralizer is switched on (only one command is sent, regardless of what the actual hardware state is)
        /// </summary>
        enStateOn = 2,
        
        /// <summary>
        /// The neutralizer is in the cooldown state after&apos;s it been switched off
        /// </summary>
        enStateCooldown = 3,
        
        /// <summary>
        /// Values 4 and 5 continue after Cooldown. Zero is not a member here: the range jumps from
        /// -1 to 1, so default(enChargeNeutralizerState) matches no named state.
        /// </summary>
        enStateManualControl = 4,
        
        /// <summary>
        /// Unlike the other members, this name has no enState prefix. The value 5 is what crosses
        /// COM.
        /// </summary>
        enAutoControl = 5,
    }
    
    /// <summary>
    /// Enum enClientType
    /// </summary>
    public enum enClientType {
        
        /// <summary>
        /// Numbering starts at 1, so 0 is not a client type and an unset value matches none.
        /// </summary>
        enClientTypeUser = 1,
        
        /// <summary>
        /// The values run 1 to 5 with no gaps.
        /// </summary>
        enClientTypeSupervisor = 2,
        
        /// <summary>
        /// Service is 3.
        /// </summary>
        enClientTypeService = 3,
        
        /// <summary>
        /// Factory is 4.
        /// </summary>
        enClientTypeFactory = 4,
        
        /// <summary>
        /// Application is 5, the highest value.
        /// </summary>
        enClientTypeApplication = 5,
    }
    
    /// <summary>
    /// Enum enColorSemContextEvents
    /// </summary>
    public enum enColorSemContextEvents {
        
        /// <summary>
        /// The event is fired when engine of ColorSEM context has been replaced.
        /// </summary>
        event_ColorSemContext_EngineReplaced = 1,
        
        /// <summary>
        /// This is the second event of the ColorSEM context, after EngineReplaced at 1.
        /// </summary>
        event_ColorSemContext_ContextInvalidated = 2,
    }
    
    /// <summary>
    /// Enum enColorSemEdsSourceEvents
    /// </summary>
    public enum enColorSemEdsSourceEvents {
        
        /// <summary>
        /// Fired whenever the State property is changed.
        /// </summary>
        event_ColorSemEdsSource_StateChanged = 1,
    }
    
    /// <summary>
    /// Enum enColorSemEngineSelectorEvents
    /// </summary>
    public enum enColorSemEngineSelectorEvents {
        
        /// <summary>
        /// Fired whenever an engine is detached.
        /// </summary>
        event_ColorSemEngineSelector_EngineDetached = 1,
        
        /// <summary>
        /// Fired whenever an engine is attached.
        /// </summary>
        event_ColorSemEngineSelector_EngineAttached = 2,
    }
    
    /// <summary>
    /// Enum enColorSemManagerEvents
    /// </summary>
    public enum enColorSemManagerEvents {
        
        /// <summary>
        /// Fired whenever the active context changes.
        /// </summary>
        event_ColorSemManager_ActiveContextChanged = 1,
        
        /// <summary>
        /// Fired whenever the active engines change.
        /// </summary>
        event_ColorSemManager_ActiveEnginesChanged = 2,
    }
    
    /// <summary>
    /// Enum enColorSemSettingsEvents
    /// </summary>
    public enum enColorSemSettingsEvents {
        
        /// <summary>
        /// Fired when the setting for allowing the creation of color-sem context is changed.
        /// </summary>
        event_ColorSemSettings_ContextCreationEnabledChanged = 1,
        
        /// <summary>
        /// Fired when the setting for object based segmentation is changed.
        /// </summary>
        event_ColorSemSettings_ObjectBasedSegmentationEnabledChanged = 2,
        
        /// <summary>
        /// Fired when the setting for the binning of gross count engines is changed.
        /// </summary>
        event_ColorSemSettings_GrossCountEngineBinningChanged = 3,
        
        /// <summary>
        /// Fired when the setting for persisting raw EDS streams is changed.
        /// </summary>
        event_ColorSemSettings_RawEdsStreamPersistingEnabledChanged = 4,
    }
    
    /// <summary>
    /// Enum enCompustageActiveRodEvents
    /// </summary>
    public enum enCompustageActiveRodEvents {
        
        /// <summary>
        /// Fired whenever the ActiveRod property is changed.
        /// </summary>
        event_CompustageActiveRod_ActiveRodChanged = 300,
        
        /// <summary>
        /// Fired whenever the available rods list is changed.
        /// </summary>
        event_CompustageActiveRod_AvailableRodsChanged = 301,
    }
    
    /// <summary>
    /// Enum enCompustageDeviceEvents
    /// </summary>
    public enum enCompustageDeviceEvents {
        
        /// <summary>
        /// Fired whenever the State property is changed.
        /// </summary>
        event_Compustage_StateChanged = 1,
        
        /// <summary>
        /// Fired whenever the HomedAxes property is changed.
        /// </summary>
        event_Compustage_HomedAxesChanged = 2,
        
        /// <summary>
        /// Fired whenever the LockedAxes property is changed.
        /// </summary>
        event_Compustage_LockedAxesChanged = 3,
        
        /// <summary>
        /// Fired whenever the RodState property is changed.
        /// </summary>
        event_Compustage_RodStateChanged = 4,
        
        /// <summary>
        /// Fired whenever the HomableAxes property is changed.
        /// </summary>
        event_Compustage_HomeableAxesChanged = 5,
        
        /// <summary>
        /// Fired whenever the HomingInProgress property is changed.
        /// </summary>
        event_Compustage_HomingInProgressChanged = 6,
        
        /// <summary>
        /// Fired whenever the HomingProgress property is changed.
        /// </summary>
        event_Compustage_HomingProgressChanged = 7,
    }
    
    /// <summary>
    /// Enum enConsumableListEventID
    /// </summary>
    public enum enConsumableListEventID {
        
        /// <summary>
        /// Event is triggered when consumable list get new entry.
        /// </summary>
        event_OnConsumableListEntryAdded = 1,
        
        /// <summary>
        /// Event is triggered if any parameter of list entry has been changed.
        /// </summary>
        event_OnConsumableListEntryUpdated = 2,
        
        /// <summary>
        /// Event is triggered when any list entry is retracted.
        /// </summary>
        event_OnConsumableListEntryRetracted = 3,
        
        /// <summary>
        /// Event is triggered every second to indicate lifetime change
        /// </summary>
        event_OnConsumableListEntryTick = 4,
    }
    
    /// <summary>
    /// Enum enConsumableState
    /// </summary>
    public enum enConsumableState {
        
        /// <summary>
        /// No enough data to calculate status or life time wasn&apos;t calculated yet
        /// </summary>
        state_ConsumableNotAvailable = 0,
        
        /// <summary>
        /// The consumable worked normally
        /// </summary>
        state_ConsumableStateGreen = 1,
        
        /// <summary>
        /// The consumable reached warning level
        /// </summary>
        state_ConsumableStateOrange = 2,
        
        /// <summary>
        /// The consumable has reached the error level
        /// </summary>
        state_ConsumableStateRed = 3,
        
        /// <summary>
        /// Maximum consumable state, which means invalid value
        /// </summary>
        state_ConsumableMaxState = 4,
    }
    
    /// <summary>
    /// Enum enConsumableType
    /// </summary>
    public enum enConsumableType {
        
        /// <summary>
        /// Consumable type is unknown. Some errors probably happened.
        /// </summary>
        type_ConsumableUnknown = 0,
        
        /// <summary>
        /// If consumable shows status values.
        /// </summary>
        type_ConsumableState = 1,

        /// <summary>
        /// Maximum consumable type, which means invalid value
        /// </summary>
        type_ConsumableMaxType = 2,
    }
    
    /// <summary>
    /// Enum enCoordinateSystemType
    /// </summary>
    public enum enCoordinateSystemType {
        
        /// <summary>
        /// Motor based coordinate system
        /// </summary>
        enPosRaw = 0,
        
        /// <summary>
        /// Per axis mapped coordinate system
        /// </summary>
        enPosPerAxisMapped = 4,
        
        /// <summary>
        /// Fully mapped coordinate system
        /// </summary>
        enPosFullyMapped = 8,
        
        /// <summary>
        /// Holder coordinate system
        /// </summary>
        enPosHolder = 12,
        
        /// <summary>
        /// Holder unlinked coordinate system
        /// </summary>
        enPosHolderUnlinked = 13,
        
        /// <summary>
        /// Specimen coordinate system
        /// </summary>
        enPosSpecimen = 14,
        
        /// <summary>
        /// Specimen unlinked coordinate system
        /// </summary>
        enPosSpecimenUnlinked = 18,
        
        /// <summary>
        /// Integrated stage coordinate system
        /// </summary>
        enPosIntegrated = 15,
        
        /// <summary>
        /// Integrated unlinked stage coordinate system
        /// </summary>
        enPosIntegratedUnlinked = 17,
        
        /// <summary>
        /// User units coordinate system
        /// </summary>
        enPosUserUnits = 16,
        
        /// <summary>
        /// Matrix units coordinate system
        /// </summary>
        enPosMatrixUnits = 20,
        
        /// <summary>
        /// Image coordinate system
        /// </summary>
        enPosImage = 32,
        
        /// <summary>
        /// Beam control coordinate system
        /// </summary>
        enPosBeamControl = 48,
        
        /// <summary>
        /// Beam compensated coordinate system
        /// </summary>
        enPosBeamCompensated = 49,
        
        /// <summary>
        /// Invalid coordinate system
        /// </summary>
        enPosNone = 255,
    }
    
    /// <summary>
    /// Enum enDBBeamType
    /// </summary>
    public enum enDBBeamType {
        
        /// <summary>
        /// Unknown beam (invalid)
        /// </summary>
        enUnknownBeam = 0,
        
        /// <summary>
        /// Electron beam
        /// </summary>
        enElectronBeam = 1,
        
        /// <summary>
        /// Ion beam
        /// </summary>
        enIonBeam = 2,
        
        /// <summary>
        /// Optical beam
        /// </summary>
        enOpticalBeam = 3,
        
        /// <summary>
        /// Infrared beam
        /// </summary>
        enInfraredBeam = 4,
        
        /// <summary>
        /// 3D navigation camera beam
        /// </summary>
        enNavigation3dCameraBeam = 5,
        
        /// <summary>
        /// 3D navigation beam, using electron beam and scanning
        /// </summary>
        enNavigation3dBeam = 6,
    }
    
    /// <summary>
    /// Enum enDBDatasourceExceptions
    /// </summary>
    public enum enDBDatasourceExceptions {
        
        /// <summary>
        /// The value is the HRESULT 0x87770001 written as a signed 32-bit int. The high bit is set,
        /// so FAILED() is true for it. The facility is 0x777 and the code is 0x0001. COM interop
        /// turns a returned HRESULT like this into a COMException whose HResult equals this value,
        /// so callers can compare it directly.
        /// </summary>
        E_INSUFFICIENT_THROUGHPUT = -2022215679,
    }
    
    /// <summary>
    /// Enum enDataSourceState
    /// </summary>
    public enum enDataSourceState {
        
        /// <summary>
        /// Unknown is 0, so default(enDataSourceState) is Unknown rather than Idle.
        /// </summary>
        enDataSourceStateUnknown = 0,
        
        /// <summary>
        /// Idle is 1.
        /// </summary>
        enDataSourceStateIdle = 1,
        
        /// <summary>
        /// Acquiring is 2, the highest named state.
        /// </summary>
        enDataSourceStateAcquiring = 2,
    }
    
    /// <summary>
    /// Enum enDetectorMode
    /// </summary>
    public enum enDetectorMode {
        
        /// <summary>
        /// None is 0 and is the default. Modes run from 0 to 46 with no gaps, so a new mode needs
        /// 47 or above to keep existing integers valid across COM.
        /// </summary>
        enDetectorModeNone = 0,
        
        /// <summary>
        /// The values pass over COM as integers, so they must not be renumbered.
        /// </summary>
        enDetectorModeSecondaryElectrons = 1,
        
        enDetectorModeSecondaryIons = 2,
        
        enDetectorModeBackscatterElectrons = 3,
        
        enDetectorModeChargeNeutralization = 4,
        
        enDetectorModeDownHoleVisibility = 5,
        
        /// <summary>
        /// Custom is 6. Further custom slots come later as Custom2 to Custom5 (18, 19, 36, 37), not
        /// next to this one.
        /// </summary>
        enDetectorModeCustom = 6,
        
        /// <summary>
        /// SegmentA and SegmentB are 7 and 8. SegmentC and SegmentD are far away at 38 and 39.
        /// </summary>
        enDetectorModeSegmentA = 7,
        
        enDetectorModeSegmentB = 8,
        
        enDetectorModeZContrast = 9,
        
        enDetectorModeTopography = 10,
        
        enDetectorModeCathodoLuminescence = 11,
        
        enDetectorModeMix = 12,
        
        enDetectorModeBrightField = 13,
        
        enDetectorModeDarkField = 14,
        
        enDetectorModeAngular = 15,
        
        enDetectorModeAngularPartial = 16,
        
        enDetectorModeAngularPartialComplement = 17,
        
        /// <summary>
        /// This is the second custom slot, after Custom at 6.
        /// </summary>
        enDetectorModeCustom2 = 18,
        
        /// <summary>
        /// This is the third custom slot.
        /// </summary>
        enDetectorModeCustom3 = 19,
        
        /// <summary>
        /// This is a combined mode of segments A and B, at 20.
        /// </summary>
        enDetectorModeAplusB = 20,
        
        /// <summary>
        /// This is the difference mode of segments A and B, at 21.
        /// </summary>
        enDetectorModeAminusB = 21,
        
        enDetectorModeBeamDeceleration = 22,
        
        enDetectorModeLowAngle = 23,
        
        enDetectorModeHighAngle = 24,
        
        /// <summary>
        /// The Anular members are numbered out of letter order: B is 25, C is 26, A is 27 and D is
        /// 30. Nothing may rely on alphabetical order.
        /// </summary>
        enDetectorModeAnularB = 25,
        
        enDetectorModeAnularC = 26,
        
        /// <summary>
        /// Anular A is 27, after B and C.
        /// </summary>
        enDetectorModeAnularA = 27,
        
        enDetectorModeInnerMinusOuter = 28,
        
        enDetectorModeAll = 29,
        
        /// <summary>
        /// Anular D is 30, separated from the others by InnerMinusOuter and All.
        /// </summary>
        enDetectorModeAnularD = 30,
        
        /// <summary>
        /// DarkField1 to DarkField4 are 31 to 34, separate from DarkField at 14.
        /// </summary>
        enDetectorModeDarkField1 = 31,
        
        enDetectorModeDarkField2 = 32,
        
        enDetectorModeDarkField3 = 33,
        
        enDetectorModeDarkField4 = 34,
        
        enDetectorModeScintillation = 35,
        
        /// <summary>
        /// This is the fourth custom slot.
        /// </summary>
        enDetectorModeCustom4 = 36,
        
        /// <summary>
        /// This is the fifth custom slot.
        /// </summary>
        enDetectorModeCustom5 = 37,
        
        /// <summary>
        /// SegmentC is 38, far from SegmentA and SegmentB at 7 and 8.
        /// </summary>
        enDetectorModeSegmentC = 38,
        
        enDetectorModeSegmentD = 39,
        
        /// <summary>
        /// This is a combined mode of segments C and D, at 40.
        /// </summary>
        enDetectorModeCplusD = 40,
        
        /// <summary>
        /// Red, Green, Blue and Panchromatic run 41 to 44. The combined colour modes follow at 45
        /// and 46.
        /// </summary>
        enDetectorModeRed = 41,
        
        enDetectorModeGreen = 42,
        
        enDetectorModeBlue = 43,
        
        enDetectorModePanchromatic = 44,
        
        enDetectorModeGreenPlusBlue = 45,
        
        /// <summary>
        /// This is the highest value, at 46.
        /// </summary>
        enDetectorModeRedPlusPanchromatic = 46,
    }
    
    /// <summary>
    /// Enum enDetectorTemperatureState
    /// </summary>
    public enum enDetectorTemperatureState {
        
        /// <summary>
        /// not valid value
        /// </summary>
        enDetectorTemperatureStateUnknown = 0,
        
        /// <summary>
        /// Detector is not cooled
        /// </summary>
        enDetectorTemperatureStateWarm = 1,
        
        /// <summary>
        /// Detector is cooled
        /// </summary>
        enDetectorTemperatureStateCool = 2,
    }
    
    /// <summary>
    /// Enum enDetectorTemperatureStateEventIDs
    /// </summary>
    public enum enDetectorTemperatureStateEventIDs {
        
        /// <summary>
        /// Triggered when the temperature state has been changed
        /// </summary>
        event_IDetectorTemperatureState_Changed = 0,
    }
    
    /// <summary>
    /// Enum enDetectorType
    /// </summary>
    public enum enDetectorType {
        
        /// <summary>
        /// None is 0 and is the default. Types 1 to 39 run without gaps. After that the numbering
        /// has gaps: 40 to 49, 53 and 54, 57 to 59, 67 to 69, 71 to 79, and 82 to 89 are unused. A
        /// new type must take a free value and never reuse or shift an existing one, because the
        /// integer is what crosses COM.
        /// </summary>
        enDetectorTypeNone = 0,
        
        enDetectorTypeTLD = 1,
        
        enDetectorTypeSED = 2,
        
        enDetectorTypeCDEM = 3,
        
        enDetectorTypeDualBSD = 4,
        
        enDetectorTypeQuadBSD = 5,
        
        enDetectorTypeSTEM = 6,
        
        enDetectorTypeIR = 7,
        
        enDetectorTypeOM = 8,
        
        enDetectorTypeMix = 9,
        
        /// <summary>
        /// BSD is 10. DualBSD is 4, QuadBSD is 5 and SingleBSD is 25, so related types are not
        /// grouped numerically.
        /// </summary>
        enDetectorTypeBSD = 10,
        
        enDetectorTypeLFD = 11,
        
        enDetectorTypeGBSD = 12,
        
        enDetectorTypeGSED = 13,
        
        enDetectorTypeETD = 14,
        
        enDetectorTypePMT = 15,
        
        enDetectorTypeExternal = 16,
        
        /// <summary>
        /// IR2 is 17. IR is 7 and IRCameraDetector is 26.
        /// </summary>
        enDetectorTypeIR2 = 17,
        
        /// <summary>
        /// STEM3 is 18. STEM is 6, STEM3_GMode is 34 and STEM4 is 70.
        /// </summary>
        enDetectorTypeSTEM3 = 18,
        
        enDetectorTypeGAD = 19,
        
        enDetectorTypeLVD = 20,
        
        enDetectorTypeCRD = 21,
        
        /// <summary>
        /// TLD2 is 22, while TLD is 1.
        /// </summary>
        enDetectorTypeTLD2 = 22,
        
        enDetectorTypeInColumnBSD = 23,
        
        enDetectorTypeLVSED = 24,
        
        enDetectorTypeSingleBSD = 25,
        
        enDetectorTypeIRCameraDetector = 26,
        
        enDetectorTypeNOC = 27,
        
        enDetectorTypeHiResOptical = 28,
        
        enDetectorTypeHiResOpticalLowMag = 29,
        
        enDetectorTypeICE = 30,
        
        enDetectorTypeABS = 31,
        
        enDetectorTypeCBS = 32,

        /// <summary>
        /// Detector for alignment
        /// </summary>
        enDetectorTypeMirrorDetector = 33,

        /// <summary>
        /// This is the G-mode variant of STEM3, numbered 34, not next to STEM3 at 18.
        /// </summary>
        enDetectorTypeSTEM3_GMode = 34,

        /// <summary>
        /// GAD2 is 35, while GAD is 19 and VsGAD is 66.
        /// </summary>
        enDetectorTypeGAD2 = 35,
        
        enDetectorTypeSICD = 36,
        
        enDetectorTypeILBSED = 37,
        
        enDetectorTypeILSED = 38,
        
        /// <summary>
        /// ECD is 39, the end of the gapless run that starts at 0.
        /// </summary>
        enDetectorTypeECD = 39,
        
        /// <summary>
        /// The Trinity types are 50 to 52, the first block after the unused 40 to 49.
        /// </summary>
        enDetectorTypeTrinityT1 = 50,
        
        enDetectorTypeTrinityT2 = 51,
        
        enDetectorTypeTrinityT3 = 52,
        
        /// <summary>
        /// CLD is 55. The values 53 and 54 are unused.
        /// </summary>
        enDetectorTypeCLD = 55,
        
        /// <summary>
        /// This is 56. The values 57 to 59 are unused.
        /// </summary>
        enDetectorTypeInColumnCrossoverMD = 56,
        
        /// <summary>
        /// The Vs and Lm members form the block 60 to 66. ABS and CBS themselves are 31 and 32.
        /// </summary>
        enDetectorTypeVsABS = 60,
        
        enDetectorTypeVsCBS = 61,
        
        enDetectorTypeLmABS = 62,
        
        enDetectorTypeLmCBS = 63,
        
        /// <summary>
        /// The second Lm pair is 64 and 65.
        /// </summary>
        enDetectorTypeLmABS2 = 64,
        
        enDetectorTypeLmCBS2 = 65,
        
        enDetectorTypeVsGAD = 66,
        
        /// <summary>
        /// STEM4 is 70, alone in the 70s.
        /// </summary>
        enDetectorTypeSTEM4 = 70,
        
        /// <summary>
        /// The camera types are 80 and 81.
        /// </summary>
        enDetectorTypeSlicerCamera = 80,
        
        enDetectorTypeAreaScanCamera = 81,
        
        /// <summary>
        /// The pixelated and integrated types are 90 to 92. 92 is the highest value.
        /// </summary>
        enDetectorTypeBottomPixelatedDetector = 90,
        
        enDetectorTypeBSPixDetector = 91,
        
        enDetectorTypeIntegratedEDS = 92,
    }
    
    /// <summary>
    /// Enum enDynamicContrastMode
    /// </summary>
    public enum enDynamicContrastMode {
        
        /// <summary>
        /// defines that contrast optimization considers the minimum and maximum of the acquired sample.
        /// </summary>
        enDynamicContrastModeAcquiredSample = 0,
        
        /// <summary>
        /// defines that contrast optimization considers the minimum and maximum of the whole sample
        /// </summary>
        enDynamicContrastModeAllSample = 1,
        
        /// <summary>
        /// defines that contrast optimization is a kind of live autocontrast.
        /// </summary>
        enDynamicContrastModePixel = 2,
        
        /// <summary>
        /// Unknown is the last value, 3, not 0, so default(enDynamicContrastMode) is
        /// AcquiredSample. An unset field reads as a valid mode, not as unknown.
        /// </summary>
        enDynamicContrastModeUnknown = 3,
    }
    
    /// <summary>
    /// Enum enEBeamMode
    /// </summary>
    public enum enEBeamMode {
        
        /// <summary>
        /// OnAxis is 0 and is the default.
        /// </summary>
        enEBeamModeOnAxis = 0,
        
        /// <summary>
        /// OffAxis is the only other named mode.
        /// </summary>
        enEBeamModeOffAxis = 1,
    }
    
    /// <summary>
    /// Enum enEDeflectionMode
    /// </summary>
    public enum enEDeflectionMode {
        
        /// <summary>
        /// Upper is 0 and is the default.
        /// </summary>
        enEDeflectionModeUpper = 0,
        
        /// <summary>
        /// Lower is 1.
        /// </summary>
        enEDeflectionModeLower = 1,
    }
    
    /// <summary>
    /// Enum enELensMode
    /// </summary>
    public enum enELensMode {
        
        /// <summary>
        /// Numbering starts at 1, so 0 is not a lens mode and default(enELensMode) matches no
        /// member.
        /// </summary>
        enELensModeUHR = 1,
        
        /// <summary>
        /// The values run 1 to 6 with no gaps.
        /// </summary>
        enELensModeHR = 2,
        
        enELensModeIntermediate = 3,
        
        enELensModeEDX = 4,
        
        enELensModeCathode = 5,
        
        /// <summary>
        /// FIBI is 6, the highest value.
        /// </summary>
        enELensModeFIBI = 6,
    }
    
    /// <summary>
    /// Enum enEndpointDetectionAlgorithmType
    /// </summary>
    public enum enEndpointDetectionAlgorithmType {
        
        /// <summary>
        /// The algorithm is using a threshold value
        /// </summary>
        enEndpointDetectionAlgorithmType_ThresholdBased = 0,
        
        /// <summary>
        /// This is the alternative to ThresholdBased, which is 0 and the default.
        /// </summary>
        enEndpointDetectionAlgorithmType_StateBased = 1,
    }
    
    /// <summary>
    /// Enum enEndpointDetectionEndpointType
    /// </summary>
    public enum enEndpointDetectionEndpointType {
        
        /// <summary>
        /// The algorithm is detecting the endpoint when crossing the value in falling direction.
        /// </summary>
        enEndpointDetectionEndpointTypePeak = 0,
        
        /// <summary>
        /// The algorithm is detecting the endpoint when crossing the value in rising direction.
        /// </summary>
        enEndpointDetectionEndpointTypeTrough = 1,
    }
    
    /// <summary>
    /// Enum enEndpointDetectionSignalType
    /// </summary>
    public enum enEndpointDetectionSignalType {
        
        /// <summary>
        /// Intensity from actual raw image data in percent
        /// </summary>
        enEndpointDetectionSignalTypeIntensity = 0,
        
        /// <summary>
        /// Specimen Current signal in A; This signal is only available on SEM systems.
        /// </summary>
        enEndpointDetectionSignalTypeSpecimenCurrent = 1,
    }
    
    /// <summary>
    /// Enum enFegForcedStartType
    /// </summary>
    public enum enFegForcedStartType {
        
        /// <summary>
        /// No is 0, so an unset value means no forced start.
        /// </summary>
        enFegForcedStartType_No = 0,
        
        /// <summary>
        /// SafeStart is 1. It shares its name with enFegState_SAFESTART, but that state is 2, so
        /// the two enums cannot be cast into each other.
        /// </summary>
        enFegForcedStartType_SafeStart = 1,
        
        /// <summary>
        /// Restart is 2, while enFegState_RESTART is 3. Map between them by name, not by value.
        /// </summary>
        enFegForcedStartType_Restart = 2,
    }
    
    /// <summary>
    /// Enum enFegSourceMode
    /// </summary>
    public enum enFegSourceMode {
        
        /// <summary>
        /// Normal is 0 and is the default.
        /// </summary>
        enFegSourceModeNormal = 0,
        
        /// <summary>
        /// Analytical is the only other source mode.
        /// </summary>
        enFegSourceModeAnalytical = 1,
    }
    
    /// <summary>
    /// Enum enFegStateMachineState
    /// </summary>
    public enum enFegStateMachineState {
        
        /// <summary>
        /// UNDEFINED is -1, so default(enFegStateMachineState) is OFF at 0, not UNDEFINED.
        /// </summary>
        enFegState_UNDEFINED = -1,
        
        /// <summary>
        /// The values 1 and 5 are unused. States are not contiguous, so a value received over COM
        /// that equals 1 or 5 matches no member.
        /// </summary>
        enFegState_OFF = 0,
        
        /// <summary>
        /// SAFESTART is 2, directly after the unused 1.
        /// </summary>
        enFegState_SAFESTART = 2,
        
        enFegState_RESTART = 3,
        
        /// <summary>
        /// OPERATE is 4. The next state, SERVICE, is 6.
        /// </summary>
        enFegState_OPERATE = 4,
        
        enFegState_SERVICE = 6,
        
        enFegState_SHUTDOWN = 7,
        
        enFegState_UPS = 8,
        
        /// <summary>
        /// C0SCANNING is 9, the highest value.
        /// </summary>
        enFegState_C0SCANNING = 9,
    }
    
    /// <summary>
    /// Enum enFibGunControlEventIDs
    /// </summary>
    public enum enFibGunControlEventIDs {
        
        /// <summary>
        /// Triggered when the Gun State has changed;
        /// </summary>
        event_FibGunControl_StateChanged = 0,
        
        /// <summary>
        /// Triggered when the Maintain Window status has changed;
        /// </summary>
        event_FibGunControl_MaintainWindowStatusChanged = 1,
        
        /// <summary>
        /// Triggered when the Gun Error has changed;
        /// </summary>
        event_FibGunControl_ErrorChanged = 2,
    }
    
    /// <summary>
    /// Enum enFibGunControlState
    /// </summary>
    public enum enFibGunControlState {
        
        /// <summary>
        /// The state of Ion Gun is unknown
        /// </summary>
        enFibGunControl_Unknown = 0,
        
        /// <summary>
        /// The Ion Gun is off
        /// </summary>
        enFibGunControl_Offline = 1,
        
        /// <summary>
        /// The Ion Gun needs to be activated
        /// </summary>
        enFibGunControl_Disabled = 2,
        
        /// <summary>
        /// Idle Mode
        /// </summary>
        enFibGunControl_Idle = 3,
        
        /// <summary>
        /// Acquire Mode
        /// </summary>
        enFibGunControl_Acquire = 4,
        
        /// <summary>
        /// Maintain Mode
        /// </summary>
        enFibGunControl_Maintain = 5,
        
        /// <summary>
        /// Heat Mode
        /// </summary>
        enFibGunControl_Heat = 6,
        
        /// <summary>
        /// Shut Down Mode
        /// </summary>
        enFibGunControl_ShutDown = 7,
        
        /// <summary>
        /// Diagnostic Mode
        /// </summary>
        enFibGunControl_Diagnostic = 8,
        
        /// <summary>
        /// Acquire Mode with blanking and beam blocker in place.
        /// </summary>
        enFibGunControl_Acquire_Red = 9,
        
        /// <summary>
        /// Acquire Mode in scan mode.
        /// </summary>
        enFibGunControl_Acquire_Amber = 10,
        
        /// <summary>
        /// Acquire Mode in tune mode.
        /// </summary>
        enFibGunControl_Acquire_Green = 11,
    }
    
    /// <summary>
    /// Enum enFibGunControlWindowState
    /// </summary>
    public enum enFibGunControlWindowState {
        
        /// <summary>
        /// The source current is outside the maintain hysteresis window
        /// </summary>
        enFibGunControlWindowState_NOTINWINDOWS = 0,
        
        /// <summary>
        /// The source current is inside the maintain hysteresis window but outside the heat/shutdown maintain band of the
        /// state machine
        /// </summary>
        enFibGunControlWindowState_INOUTERWINDOW = 1,
        
        /// <summary>
        /// The source current is inside the maintain hysteresis window and inside the heat/shutdown maintain band of the
        /// state machine
        /// </summary>
        enFibGunControlWindowState_INBOTHWINDOWS = 2,
    }
    
    /// <summary>
    /// Enum enFibHVModuleEventIDs
    /// </summary>
    public enum enFibHVModuleEventIDs {
        
        /// <summary>
        /// Triggered when the VSense has changed;
        /// </summary>
        event_HVModule_VSenseChanged = 0,
        
        /// <summary>
        /// Triggered when the ISense has changed;
        /// </summary>
        event_HVModule_ISenseChanged = 1,
        
        /// <summary>
        /// Triggered when the HV Module Enable has changed;
        /// </summary>
        event_HVModule_EnabledChanged = 2,
        
        /// <summary>
        /// Triggered when the HV Module Point has changed;
        /// </summary>
        event_HVModule_PointChanged = 3,
    }
    
    /// <summary>
    /// Enum enFibMdlState
    /// </summary>
    public enum enFibMdlState {
        
        /// <summary>
        /// OFFLINE status
        /// </summary>
        enFibMdlState_OFFLINE = 0,
        
        /// <summary>
        /// DISABLED status
        /// </summary>
        enFibMdlState_DISABLED = 1,
        
        /// <summary>
        /// IDLE status
        /// </summary>
        enFibMdlState_IDLE = 2,
        
        /// <summary>
        /// ACQUIRING status
        /// </summary>
        enFibMdlState_ACQUIRING = 3,
        
        /// <summary>
        /// MAINTAIN status
        /// </summary>
        enFibMdlState_MAINTAIN = 4,
        
        /// <summary>
        /// HEATINGONREQUEST status
        /// </summary>
        enFibMdlState_HEATINGONREQUEST = 5,
        
        /// <summary>
        /// SHUTTINGDOWN status
        /// </summary>
        enFibMdlState_SHUTTINGDOWN = 6,
        
        /// <summary>
        /// DIAG status
        /// </summary>
        enFibMdlState_DIAG = 255,
    }
    
    /// <summary>
    /// Enum enFibSourceDisruptionEvents
    /// </summary>
    public enum enFibSourceDisruptionEvents {
        
        /// <summary>
        /// Event which is triggered when FIB Source encounters a disruption event which indicates it will go through
        /// specific process to recover LOE. The details of this disruption event are kept in the Instrument Event Log.
        /// </summary>
        event_FibSourceDisruptionAlert = 1,
    }
    
    /// <summary>
    /// Enum enFibSourceDisruptionType
    /// </summary>
    public enum enFibSourceDisruptionType {
        
        /// <summary>
        /// Source current drops out of the heat / shut down maintain window and heat process is to start in the near future
        /// </summary>
        enFibSourceDisruption_Heat = 0,
        
        /// <summary>
        /// Source current goes below safe start limit and shut down process is to start immediately
        /// </summary>
        enFibSourceDisruption_Shutdown = 1,
        
        /// <summary>
        /// FIB has recovered from shut down and it is during the period after which MDL stays in IDLE and waiting sequence
        /// for user to hit &apos;ACQUIRE&apos; to start LOE recovery process
        /// </summary>
        enFibSourceDisruption_LOE = 2,
    }
    
    /// <summary>
    /// Enum enFilterType
    /// </summary>
    public enum enFilterType {
        
        /// <summary>
        /// None is 0 and is the default.
        /// </summary>
        enFilterTypeNone = 0,
        
        /// <summary>
        /// Average is 1.
        /// </summary>
        enFilterTypeAverage = 1,
        
        /// <summary>
        /// Integrate is 2.
        /// </summary>
        enFilterTypeIntegrate = 2,
        
        /// <summary>
        /// Count is 3, directly after Integrate.
        /// </summary>
        enFilterTypeCount = 3,
    }
}
