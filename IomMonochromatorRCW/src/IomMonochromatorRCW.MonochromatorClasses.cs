/*
 * Exposes a COM monochromator component and its excitation, potential and shiftless-correction
 * sub-objects to managed code as runtime-callable wrappers. Each class carries ComImport and a
 * fixed GUID, so constructing one asks COM to create that coclass. Every extern InternalCall
 * member has no managed body; the runtime forwards each call to the COM object through the
 * matching interface. The monochromator wrapper hands out the sub-objects through its Excitation,
 * Potential and Alignments getters and reports its condition as an enMonochromatorState integer.
 * The enums carry COM values, so their numbers must keep matching the server's.
 */
namespace IomMonochromatorRCW {
    
    
    [System.Runtime.InteropServices.GuidAttribute("F527AC1A-43AF-4B64-9481-B6C656994E78")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomMonochromatorRCW.IMonochromatorEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class coMonochromatorClass : IMonochromator2, coMonochromator, IMonochromatorEvents_Event, IMonochromator {
        
        /// <summary>
        /// ClassInterfaceType.None means no class interface is generated, so COM sees only the
        /// listed interfaces. The ComSourceInterfaces string names the event source interface, and
        /// its trailing null characters end the name list. Each public method is called on a
        /// coMonochromatorClass reference, and a failing HRESULT surfaces as an exception because
        /// no PreserveSig is applied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Activate();
        
        /// <summary>
        /// ActivateAsync and WaitActivateCompleted are separate COM calls, and the wrapper adds no
        /// pairing or ordering check of its own. Any rule about waiting after an async start, or
        /// about waiting when nothing is pending, is enforced only by the COM server. The
        /// Deactivate, Normalize and SmartDegauss trios below follow the same split.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ActivateAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitActivateCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Deactivate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DeactivateAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitDeactivateCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Normalize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void NormalizeAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitNormalizeCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SmartDegauss();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SmartDegaussAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitSmartDegaussCompleted();
        
        /// <summary>
        /// State is an explicit IMonochromator member, so it is reachable only through an
        /// IMonochromator reference. The value crosses as an integer, so a number the enum does not
        /// list, such as 26, still arrives as a raw enMonochromatorState rather than failing.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomMonochromatorRCW.enMonochromatorState")]
        extern enMonochromatorState IMonochromator.State {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomMonochromatorRCW.enMonochromatorState")]
            get;
        }
        
        /// <summary>
        /// MarshalAs Interface wraps the returned COM interface pointer in a runtime-callable
        /// wrapper typed as coMonochromatorExcitation. That wrapper holds a COM reference, which is
        /// dropped when the wrapper is finalized or released with Marshal.ReleaseComObject.
        /// </summary>
        extern coMonochromatorExcitation IMonochromator.Excitation {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// This getter is marshalled the same way as Excitation. The coMonochromatorPotentialClass
        /// wrapper implements the returned interface and adds GetOffsetRange and
        /// WaitRampingCompleted.
        /// </summary>
        extern coMonochromatorPotential IMonochromator.Potential {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        extern coMonochromatorAlignments IMonochromator.Alignments {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The explicit IMonochromator members repeat the public operations so that calls through
        /// an IMonochromator reference dispatch through that interface. Both sets reach the same
        /// COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.Activate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.ActivateAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.WaitActivateCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.Deactivate();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.DeactivateAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.WaitDeactivateCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.Normalize();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.NormalizeAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.WaitNormalizeCompleted();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.SmartDegauss();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.SmartDegaussAsync();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void IMonochromator.WaitSmartDegaussCompleted();
    }
    
    /// <summary>
    /// Values cross COM as integers, so each number must match the server's. Unknown, at 0, is also
    /// default(enMonochromatorState), so an unset field reads as Unknown.
    /// </summary>
    public enum enMonochromatorState {
        
        enMonochromatorState_Unknown = 0,
        
        enMonochromatorState_Off = 1,
        
        enMonochromatorState_Inactive = 2,
        
        enMonochromatorState_Active = 3,
        
        enMonochromatorState_Degaussing = 4,
        
        enMonochromatorState_SmartDegaussing = 5,
        
        enMonochromatorState_Normalizing = 6,
        
        enMonochromatorState_PotentialRamping = 7,
        
        enMonochromatorState_ExcitationRamping = 8,
        
        enMonochromatorState_Scanning = 9,
        
        enMonochromatorState_AlignmentsSaving = 10,
        
        enMonochromatorState_Aligning = 11,
        
        enMonochromatorState_Busy = 12,
        /// <summary>
        /// Values 13 to 25 drop the enMonochromatorState_ prefix but belong to the same enum,
        /// continuing without gaps from Busy at 12. Code that switches on the state must handle
        /// both naming groups.
        /// </summary>
        MonochromatorStateEmissionOff = 13,
        MonochromatorStateEmissionOn = 14,
        MonochromatorStateEmissionStandby = 15,
        MonochromatorStateEmissionStandbyDewarTemperatureError = 16,
        MonochromatorStateEmissionStandbyEmergency = 17,
        MonochromatorStateEmissionStandbyHighVoltageOffByUser = 18,
        MonochromatorStateEmissionStandbyVentError = 19,
        MonochromatorStateEmissionSwitchingOff = 20,
        MonochromatorStateEmissionSwitchingOn = 21,
        MonochromatorStateInitialized = 22,
        MonochromatorStateSystemError = 23,
        MonochromatorStateUndefined = 24,
        MonochromatorStateUpgradeRequired = 25
    }
    
    /// <summary>
    /// Activating is 0 and therefore the default. An uninitialized field reads as Activating rather
    /// than Deactivated, so a test such as "state != Deactivated" passes on it.
    /// </summary>
    public enum enLowEnergySpreadState {
        
        enLowEnergySpreadState_Activating = 0,
        
        enLowEnergySpreadState_Activated = 1,
        
        enLowEnergySpreadState_Deactivating = 2,
        
        enLowEnergySpreadState_Deactivated = 3,
    }
    
    /// <summary>
    /// Off is 0 and thus the default. Only 0 and 1 are named, so any other integer from COM stays
    /// an unnamed value.
    /// </summary>
    public enum enSlitWobblerState {
        
        enSlitWobblerState_Off = 0,
        
        enSlitWobblerState_On = 1,
    }
    
    [System.Runtime.InteropServices.GuidAttribute("08169FE3-D45A-4E18-81C0-2E6CF17CA686")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomMonochromatorRCW.IMonochromatorExcitationEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class coMonochromatorExcitationClass : IMonochromatorExcitation, coMonochromatorExcitation, IMonochromatorExcitationEvents_Event {
        
        /// <summary>
        /// This method is callable directly on the class reference. As with the monochromator's
        /// Wait methods, any blocking or timeout behaviour belongs to the COM server.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitRampingCompleted();
    }
    
    [System.Runtime.InteropServices.GuidAttribute("758BC269-E6C9-4B9A-87BF-4E9C6D5A91A6")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomMonochromatorRCW.IMonochromatorPotentialEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class coMonochromatorPotentialClass : IMonochromatorPotential, coMonochromatorPotential, IMonochromatorPotentialEvents_Event {
        
        /// <summary>
        /// GetOffsetRange returns both bounds from one COM call through out parameters, so the two
        /// values come from the same call. On a failing HRESULT the call throws, and the caller's
        /// variables stay unassigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetOffsetRange(out double pMin, out double pMax);
        
        /// <summary>
        /// The monochromator's state enum includes PotentialRamping (7). Any relation between that
        /// state and this wait is decided by the COM server, not the wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WaitRampingCompleted();
    }
    
    [System.Runtime.InteropServices.GuidAttribute("2DE51050-AA04-456F-8C3D-D7B211295918")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomMonochromatorRCW.IMonochromatorShiftlessCorrectionSettingsEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class coMonochromatorShiftlessCorrectionSettingsClass : IMonochromatorShiftlessCorrectionSettings, coMonochromatorShiftlessCorrectionSettings, IMonochromatorShiftlessCorrectionSettingsEvents_Event {
        
        /// <summary>
        /// ClearStigmatorCorrection and ClearFocusCorrection are independent COM calls. The wrapper
        /// imposes no order between them, and clearing one does not call the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearStigmatorCorrection();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ClearFocusCorrection();
    }
}
