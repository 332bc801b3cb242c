namespace IomOpticsRCW {
    
    
    /// <summary>
    ///Value type to hold calibration result - as expected
    ///</summary>
    public enum DoseCalibrationResult {
        
        /// <summary>
        ///Calibration is as expected - the dose can be set by the user
        ///</summary>
        DoseCalibrationResult_CalibrationValid = 0,

        /// <summary>
        ///Calibration of the current optics state is unknown.
        ///calibrated dose setting indicators can not be relied on, so the user should not be permitted to use them.        
        ///</summary>
        DoseCalibrationResult_CalibrationUnknown = 1,

        /// <summary>
        ///The currently loaded optics state has never been calibrated
        ///calibrated dose setting indicators can not be relied on, so the user should not be permitted to use them.
        ///</summary>
        DoseCalibrationResult_CalibrationNotCalibrated = 2,

        /// <summary>
        ///The last used saved optics mode calibration is stale -  it does not reproduce the unfiltered beam half angle from the
        ///saved magnification range.
        ///       
        ///In this case the saved current density/focus calibration values are unreliable.
        ///These and the magnification range should not be trusted until a new calibration is requested, made and accepted.
        ///</summary>
        DoseCalibrationResult_OpticsMismatch = 3,
        
        /// <summary>
        ///Calibration is unavailable due to an internal error
        ///</summary>
        DoseCalibrationResult_CalibrationError = 4,
    }
    
    /// <summary>
    ///Indexable collection of fields of view, each of which has a magnification
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.GuidAttribute("9E995146-6E5E-4A55-A9AD-BCA67BA2CF0B")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class FieldOfViewCollectionClass : IomOpticsSharedRCW.IFieldOfViewCollection, FieldOfViewCollection {
        
        /// <summary>
        ///Number of fields of view in the collection
        ///</summary>
        public virtual extern uint Count {
            // Count is unsigned, so zero means an empty collection, and the indexer should then
            // not be called.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Returns the field of view at the given index
        ///</summary>
        public virtual extern IomOpticsSharedRCW.IFieldOfView this[[System.Runtime.InteropServices.InAttribute()] uint index] {
            // The index is unsigned and input only. The result comes back as a COM interface
            // pointer wrapped as IFieldOfView, so each read is a call across the COM boundary.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The custom marshaler turns the COM enumerator into a managed IEnumerator so that foreach
        /// works. Its assembly-qualified name must resolve to the CustomMarshalers assembly of the
        /// .NET Framework 4 runtime, or the call fails when it is marshalled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// All four doubles are inputs. Each call hands one nominal coordinate and its calibrated
        /// counterpart to the COM object, which does the work.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AddCalibrationPoint([System.Runtime.InteropServices.InAttribute()] double nominal_x, [System.Runtime.InteropServices.InAttribute()] double nominal_y, [System.Runtime.InteropServices.InAttribute()] double calibrated_x, [System.Runtime.InteropServices.InAttribute()] double calibrated_y);
    }

    
    /// <summary>
    ///Strut holding parameters that uniquely specify the value of free magnification.  FOR INTERNAL USE ONLY
    ///</summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=8)]
    [System.Runtime.InteropServices.GuidAttribute("DC7DA06E-191B-462C-A8A1-2B79AFF925A4")]
    public struct FreeMagnificationValue {
        
        /// <summary>
        ///Total scan magnification to the sample plane
        ///</summary>
        public double totalMagnification;
        
        /// <summary>
        ///total angle the scans are rotated to the sample plane
        ///</summary>
        public double totalRotation;
        
        /// <summary>
        ///Defocus at the sample plane
        ///</summary>
        public double defocusAtSamplePlane;
    }
    
    /// <summary>
    ///Aberration free image beam shift functionality
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("492A3565-024A-47D3-AAFA-E8CA08F83420")]
    public interface IAberrationFreeImageBeamShift {
        
        /// <summary>
        ///Enables the service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        /// <summary>
        ///Disables the service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
    }
    
    /// <summary>
    ///Aberration free image beam shift functionality
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("492A3565-024A-47D3-AAFA-E8CA08F83421")]
    public interface IAberrationFreeImageBeamShift2 {
        
        /// <summary>
        ///Enables the service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Enable();
        
        /// <summary>
        ///Disables the service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disable();
        
        /// <summary>
        ///Indicates whether the service is enabled
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        bool IsEnabled {
            // This interface is IUnknown-based, so members bind by vtable position in declaration
            // order. Enable and Disable take the first slots and IsEnabled follows them.
            // Reordering or inserting members shifts every later slot and breaks calls into the
            // native object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Indicates whether the instrument is aligned for the specified probe mode
        ///</summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("IsAligned")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        bool this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enProbeMode")] enProbeMode mode] {
            // IndexerName exposes this indexer as IsAligned to other languages. The probe mode is
            // passed by value and keeps its type library alias through ComAliasName.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///Aberration free image beam shift functionality - event sink
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("9AD203EE-CB5D-457D-A6FE-216C2A768155")]
    public interface IAberrationFreeImageBeamShiftEvents {
        
        /// <summary>
        ///Occurs when the service is enabled or disabled
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void IsEnabledChanged([System.Runtime.InteropServices.InAttribute()] bool val);
    }
    
    /// <summary>
    ///Occurs when the service is enabled or disabled
    ///Parameters:
    ///  val: TRUE when the service is enaled.
    ///</summary>
    /// <param name="val" />
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool val);
    
    /// <summary>
    ///Provides methods for accessing ACDeflector properties
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("D46F0A95-C7A3-4076-ADC9-3F8FEE509CFA")]
    public interface IAcDeflector : IDeflector {
        
        /// <summary>
        ///Identifies the deflector type
        ///</summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        enDeflector Id {
            // Id follows the members inherited from IDeflector in the vtable. The ComAliasName
            // keeps the type library enum name for tools that read the metadata.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
            get;
        }
    }
    
    /// <summary>
    ///Provides read access for AC deflector alignment values used when changing magnification.
    ///ShiftPivotPoint and LowerCorrection are used only if the beam shift system is in use.
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("38C8BF41-11F0-408E-91DB-6CDFCC736D44")]
    public interface IAcDeflectorAlignments {
        
        /// <summary>
        ///The pivot point (immovable center) of the respective beam shift coil, in stage shift coordinates.
        ///Only used if the beam shift system is in use.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        Rendario.Common.gen.CoordinateFloat ShiftPivotPoint {
            // The value is marshalled as a COM interface pointer. Reading it twice makes two calls
            // to the server rather than reusing one result.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///The lower image shift coil correction in units of deflector current, in stage shift coordinates.
        ///Only used if the beam shift system is in use.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        Rendario.Common.gen.CoordinateFloat LowerCorrection {
            // This is marshalled the same way as ShiftPivotPoint and uses the next DispId.
            // Declaration order must stay as it is because the interface binds by vtable position.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    ///Provides access to the deflector's hardware attenuator correction sets
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("FB3ABAAA-4135-4A9E-BA8D-461D1A24BA95")]
    public interface IAcDeflectorHardwareCorrection {
        
        /// <summary>
        ///Returns the index of the current coarse attenuator switch setting
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        uint CurrentCoarseAttenuatorSwitchIndex {
            // The current index is expected to lie between MinimumCoarseAttenuatorSwitchIndex and
            // MaximumCoarseAttenuatorSwitchIndex below.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Returns the minimum allowed coarse attenuator switch index for this instrument
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        uint MinimumCoarseAttenuatorSwitchIndex {
            // The lower bound is for the switchIndex passed to the correction indexer. What an
            // index below it does is decided by the COM server.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Returns the maximum allowed coarse attenuator switch index for this instrument
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678274)]
        uint MaximumCoarseAttenuatorSwitchIndex {
            // The upper bound is for the switchIndex passed to the correction indexer. Both bounds
            // are unsigned, so a range is at least the single index where minimum equals maximum.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Gets/Sets correction data for a specific hardware attenuator setting
        ///</summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("CorrectionsForSpecificCoarseAttenuatorSwitchIndex")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678275)]
        IAcDeflectorHardwareCorrectionData this[[System.Runtime.InteropServices.InAttribute()] uint switchIndex] {
            // IndexerName exposes this as CorrectionsForSpecificCoarseAttenuatorSwitchIndex. The
            // getter returns the correction set for one switch index as an interface pointer.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter passes an interface pointer in for the given switch index. Get and set
            // share one DispId as a property pair, and the getter must stay first for the vtable
            // layout.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
    
    /// <summary>
    ///Holds a set of corrections for a given hardware attenuator setting
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("DFC17DB2-51A7-493A-9164-30611A75061D")]
    public interface IAcDeflectorHardwareCorrectionData {
        
        /// <summary>
        ///Gets/Sets a correction for an AC deflector with the given hardware attenuator switch setting
        ///</summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("CorrectionValue")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        double this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enAcDeflector")] enAcDeflector acDeflector] {
            // Each AC deflector has one double correction within this set. The set itself belongs
            // to a single coarse attenuator switch index.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter writes one deflector's correction through to the COM object. Its slot
            // follows the getter in vtable order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
    
    /// <summary>
    ///Basic beam object methods
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("83328A22-FCAA-43B3-8FCA-5C0B89B93996")]
    public interface IBeam {
        
        /// <summary>
        ///converts the current beam intensity to a diameter
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double ConvertIntensityToBeamDiameter([System.Runtime.InteropServices.InAttribute()] double Intensity, [System.Runtime.InteropServices.InAttribute()] DiameterIntensityParameters opticsState);
        
        /// <summary>
        ///Returns TRUE or FALSE indicating whether conversion of current value is supported
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool IsConvertIntensityToBeamDiameterSupported();
    }
    
    /// <summary>
    ///Beam shift deflector methods
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("94D0913B-208C-4015-82AC-9460B7A118E8")]
    public interface IBeamAcDeflector : IAcDeflector {
        
        /// <summary>
        ///Identifies the deflector type
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
        new enDeflector Id {
            // new hides IAcDeflector.Id under the same DispId. It is redeclared so that this
            // interface's own vtable carries the slot. Removing it would shift Alignments into the
            // wrong position.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
            get;
        }
        
        /// <summary>
        ///Holds critical alignment values used when changing magnification.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        IBeamAcDeflectorAlignments Alignments {
            // The DispId moves to a higher block, 1610809344, for members added at this derived
            // level. The returned object is the beam-specific alignment interface rather than the
            // base one.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
    
    /// <summary>
    ///Provides alignment values for beam shift deflector used when changing magnification
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("ABB26D09-7499-4365-BD99-57B58DB8F8CF")]
    public interface IBeamAcDeflectorAlignments : IAcDeflectorAlignments {
        
        /// <summary>
        ///The pivot point (immovable center) of the respective beam shift coil, in stage shift coordinates.
        ///Only used if the beam shift system is in use.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        new Rendario.Common.gen.CoordinateFloat ShiftPivotPoint {
            // This is redeclared with new and the same DispId as the base member. That keeps the
            // inherited slots at the start of this interface's vtable, ahead of the members added
            // here.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///The lower image shift coil correction in units of deflector current, in stage shift coordinates.
        ///Only used if the beam shift system is in use.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678273)]
        new Rendario.Common.gen.CoordinateFloat LowerCorrection {
            // This is redeclared for the same vtable reason as ShiftPivotPoint, and its order
            // relative to it must not change.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///The correction to the ScanRotation when the beam shift system is used.
        ///Only used if the beam shift system is in use.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double ScanRotationCorrection {
            // DispIds from 1610743808 mark members added at this level, after the two redeclared
            // base members.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Angle from the image shift coil to the upper pole top of pole corrected scan coil
        ///in the stage scan X Y coordinates
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        double UpperAngleXY {
            // This is a plain double read from the server. Its units are not stated in this
            // interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Ratio of the difference in strength of the lower image shift to the difference in strength of the upper scan pole corrector 
        ///in the stage scan X Y coordinates. Positive values indicate that the beam movement is in the same direction
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        double UpperSensitivityRatioXY {
            // The sign carries direction. A positive ratio means the beam moves in the same
            // direction for both coils, and a negative ratio means it moves opposite.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    ///Provides methods to control beam current
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("4E0D3E95-7EBA-4896-B404-0ACE211FE3DF")]
    public interface IBeamCurrentControl {
        
        /// <summary>
        ///Indicates the minimum current that can be requested by this service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetMinimumBeamCurrent();
        
        /// <summary>
        ///Indicates the maximum current that can be requested by this service
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetMaximumBeamCurrent();
        
        /// <summary>
        ///Indicates the instantaneous predicted beam current
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double GetPredictedBeamCurrent();
        
        /// <summary>
        ///Commands the beam current service to attempt to set the beam current to the requested value
        ///The term "attempt" implies that the request may not be executable.
        ///If successful, after this call is made and it returns, the service will be busy settling the beam
        ///until it indicates through WaitSetBeamCurrentSettled() or an event that it is done.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StartSetBeamCurrent([System.Runtime.InteropServices.InAttribute()] double val);
        
        /// <summary>
        ///Waits for the then-in-effect StartSetBeamCurrent request to settle. This is a
        ///blocking call.
        ///If no successful StartSetBeamCurrent request was done, it returns immediately.
        ///Otherwise, it will block until the beam has settled, and then it will indicate
        ///the wait is done via that return from this function.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WaitSetBeamCurrentSettled();
    }
    
    /// <summary>
    ///Provides call backs for indicating beam current availability and settle conditions.
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("687E72EC-E0E3-4EF4-9F13-F35537854EDB")]
    public interface IBeamCurrentControlEvents {
        
        /// <summary>
        ///Indicates whether the beam current control service is available or not
        ///TRUE - the service is available
        ///FALSE - the service is not available
        ///The FALSE state is typical in EM mode and when the beam is parked.
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AvailableChanged([System.Runtime.InteropServices.InAttribute()] bool val);
        
        /// <summary>
        ///Indicates that for a requested beam current change, that beam current has settled
        ///val <- TRUE - the requested current has been reached and is now stable
        ///val <- FALSE - the request canceled and the current may or may not be stable
        ///</summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetBeamCurrentSettled([System.Runtime.InteropServices.InAttribute()] double beamCurrentSet);
    }
    
    /// <summary>
    ///Indicates whether the beam current control service is available or not
    ///Parameters:
    ///  val:
    ///        TRUE - the service is available
    ///        FALSE - the service is not available
    ///The FALSE state is typical in EM mode and when the beam is parked.
    ///</summary>
    /// <param name="val" />
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IBeamCurrentControlEvents_AvailableChangedEventHandler([System.Runtime.InteropServices.InAttribute()] bool val);
    
    /// <summary>
    ///Indicates that for a requested beam current change, that beam current has settled
    ///Parameters:
    ///  beamCurrentSet:
    ///        True - the requested current has been reached and is now stable
    ///        False - the request canceled and the current may or may not be stable
    ///</summary>
    /// <param name="beamCurrentSet" />
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void IBeamCurrentControlEvents_SetBeamCurrentSettledEventHandler([System.Runtime.InteropServices.InAttribute()] double beamCurrentSet);
    
    /// <summary>
    ///Provides methods for accessing DCDeflector properties
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("1B73E34D-9BE4-4FDC-895B-02387688F6AA")]
    public interface IBeamDcDeflector : IDcDeflector {
        
        /// <summary>
        ///Identifies the deflector type
        ///</summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        new enDeflector Id {
            // new hides IDcDeflector.Id under the same DispId so that this interface's vtable
            // starts with its own Id slot. Later members depend on this order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
            get;
        }

        /// <summary>
        ///Holds critical alignment values used when changing magnification and all items necessary for scan rotation, magnification, and beam tilt
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        IBeamDcDeflectorAlignments Alignments {
            // Here Alignments is typed as IBeamDcDeflectorAlignments. IBeamDcDeflector2 and
            // IBeamDcDeflector3 declare it as object marshalled as IUnknown, so callers there must
            // cast the result themselves.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        ///Shift values in stage SX/SY shift coordinates
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        Rendario.Common.gen.CoordinateFloat Shift {
            // The getter and setter both marshal a CoordinateFloat interface pointer, with
            // coordinates in stage SX/SY shift units.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter follows the getter in the vtable. A written value is applied with
            // alignments, as the RawShift note describes.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Raw Shift values; the shifts without alignments applied.
        ///This allows the application to read the raw values sent to the
        ///hardware, but retain the possibility of using the stage coordinates
        ///to set. Retains backwards compatibility with pre-existing CDA, and such
        ///CDA will work effectively unchanged.
        ///
        ///At this time, reading it returns the exact same values as the normal Shift property when there are NO applied alignments
        ///Set:
        ///As defined in the spec, the set operation on this property must always set with the
        ///alignments applied, exactly the same as "Shift" above. Very special CDA with
        ///no alignments, or specific conversions already included could use this property.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        Rendario.Common.gen.CoordinateFloat RawShift {
            // RawShift uses DispId 1610809347, leaving a gap after Shift. DispIds are explicit, so
            // late-bound callers match by number, not by order.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // Per the summary, writing RawShift still applies alignments in the same way as
            // writing Shift. Only the value read back differs.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// DarkField beam tilt values, in stage TX and TY tilt coordinates
        ///
        /// To set/get in terms of angle or radians, use the CoordinateFloatPolarConverter object
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        Rendario.Common.gen.CoordinateFloat DarkFieldBeamTilt {
            // Tilt is given in stage TX/TY coordinates. Converting it to an angle or to radians is
            // left to CoordinateFloatPolarConverter.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter takes a CoordinateFloat interface pointer as input.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
    
    /// <summary>
    ///Provides alignment values for BDD deflector used when changing magnification
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("E1870002-07B0-420F-A321-82AB00E3306F")]
    public interface IBeamDcDeflector2 : IDcDeflector {

        /// <summary>
        ///Identifies the deflector type
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
        new enDeflector Id {
            // This redeclares Id with new over IDcDeflector, in the same way as IBeamDcDeflector.
            // This interface has its own GUID, so it is queried separately from IBeamDcDeflector.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
            get;
        }

        /// <summary>
        ///Holds critical alignment values used when changing magnification and all items necessary for scan rotation, magnification, and beam tilt
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        object Alignments {
            // Alignments is returned as a bare IUnknown, typed object. The caller has to cast it
            // to a concrete alignment interface before using it.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        ///Shift values in stage SX/SY shift coordinates
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///Get returns the last set value.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        Rendario.Common.gen.CoordinateFloat Shift {
            // A read returns the last value set, not a fresh hardware reading.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // A write applies Latch Mode.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///WriteRaw Shift values; the shifts without alignments applied.
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///This allows the application to read the raw values sent to the hardware,
        ///but retain the possibility of using the stage coordinates to set.
        ///Retains backwards compatibility with pre-existing CDA, and such
        ///CDA will work effectively unchanged.
        ///
        ///At this time, reading it returns the exact same values as the normal Shift property when there are NO applied alignments
        ///Set:
        ///As defined in the spec, the set operation on this property must always set with the
        ///alignments applied, exactly the same as "Shift" above. Very special CDA with
        ///no alignments, or specific conversions already included could use this property.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        Rendario.Common.gen.CoordinateFloat RawShift {
            // Reading RawShift gives the values without alignments. They equal Shift only when no
            // alignments are applied.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // Writing RawShift applies alignments and Latch Mode in the same way as writing Shift.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// DarkField beam tilt values, in stage TX and TY tilt coordinates
        /// To set/get in terms of angle or radians, use the CoordinateFloatPolarConverter object
        /// If the beam tilt pivot points are not applied, and set from the CDA, or not aligned, then
        /// the returned tilt value will not be accurate.
        ///
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///Get returns the last set value.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        Rendario.Common.gen.CoordinateFloat DarkFieldBeamTilt {
            // The value read back is the last value set. It is accurate only when the tilt pivot
            // points are aligned and applied.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // A write applies Latch Mode.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
    
    /// <summary>
    ///Provides alignment values for BDD deflector used when changing magnification
    ///</summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("A32CED90-A03A-4823-867D-FA429F1CD142")]
    public interface IBeamDcDeflector3 : IDcDeflector {
        
        /// <summary>
        ///Identifies the deflector type
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610678272)]
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
        new enDeflector Id {
            // This is the same Id redeclaration as in IBeamDcDeflector2. This interface adds
            // RawTilt at the end, so existing slots keep their positions.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomOpticsRCW.enDeflector")]
            get;
        }
        
        /// <summary>
        ///Holds critical alignment values used when changing magnification and all items necessary for scan rotation, magnification, and beam tilt
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        object Alignments {
            // Alignments is typed as an IUnknown object here as well, so a cast is needed before
            // use.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        ///Shift values in stage SX/SY shift coordinates
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///Get returns the last set value.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        Rendario.Common.gen.CoordinateFloat Shift {
            // A read returns the last value set.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // A write applies Latch Mode.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///WriteRaw Shift values; the shifts without alignments applied.
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///This allows the application to read the raw values sent to the hardware,
        ///but retain the possibility of using the stage coordinates to set.
        ///Retains backwards compatibility with pre-existing CDA, and such
        ///CDA will work effectively unchanged.
        ///
        ///At this time, reading it returns the exact same values as the normal Shift property when there are NO applied alignments
        ///Set:
        ///As defined in the spec, the set operation on this property must always set with the
        ///alignments applied, exactly the same as "Shift" above. Very special CDA with
        ///no alignments, or specific conversions already included could use this property.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        Rendario.Common.gen.CoordinateFloat RawShift {
            // Reading RawShift gives the values without alignments.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // Writing RawShift still applies alignments, in the same way as writing Shift.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        /// <summary>
        /// DarkField beam tilt values, in stage TX and TY tilt coordinates
        /// To set/get in terms of angle or radians, use the CoordinateFloatPolarConverter object
        /// If the beam tilt pivot points are not applied, and set from the CDA, or not aligned, then
        /// the returned tilt value will not be accurate.
        /// Note: To simply get the actual beam tilt, read the RawTilt Property first, then read this property.
        /// This is the only needed set of APIs to determine beam tilt, and it does not include scan rotation and
        /// magnification adjustments of Shift.
        ///
        ///Set with "Value = " or VB "Set ==" sets: Latch Mode is applied
        ///Get returns the last set value.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        Rendario.Common.gen.CoordinateFloat DarkFieldBeamTilt {
            // To get the actual tilt, read RawTilt first and then this property. That pair
            // excludes the scan rotation and magnification adjustments of Shift.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // A write applies Latch Mode, and a later read returns this value.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
        
        /// <summary>
        ///Returns the raw beam tilt values, in stage TX and TY tilt coordinates
        /// DOES NOT TAKE INTO ACCOUNT BEAM TILT PIVOT POINTS!
        ///
        /// To set/get in terms of angle or radians, use the CoordinateFloatPolarConverter object
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        Rendario.Common.gen.CoordinateFloat RawTilt {
            // RawTilt ignores the beam tilt pivot points. It uses DispId 1610809351, the next odd
            // number after DarkFieldBeamTilt, and is the last slot in this interface.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
            // The setter takes a CoordinateFloat interface pointer in stage TX/TY coordinates.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
}
