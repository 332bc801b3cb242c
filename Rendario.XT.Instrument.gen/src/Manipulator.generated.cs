/*
 * Declares the COM contract for a manipulator. IManipulator reads, limits and converts positions;
 * it also moves, inserts and rotates to absolute or relative targets, jogs, stops, homes, and
 * saves or loads positions of an enManipulatorAlignPosition kind. Two dispatch-only event
 * interfaces report position, processing and functionality changes, and both use DispIds 201 to
 * 203. IManipulatorEvents delivers typed enums, while IManipulatorFclEvents delivers two plain
 * ints per event.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// No InterfaceType is given, so the interface is treated as dual and all eighteen methods must
    /// stay in this order for early-bound calls; their DispIds rise by one from the first.
    /// </summary>
    [System.Runtime.InteropServices.Guid("FAFE56E0-93D4-40A6-9A9E-101CA2F174CF")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManipulator {
        
        [System.Runtime.InteropServices.DispId(1610743810)]
        ManipulatorPosition GetPosition([System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem coordinateSystem);
        
        /// <summary>
        /// Both limits come back through out parameters, so one call yields the minimum and the
        /// maximum.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743811)]
        void GetPositionLimits([System.Runtime.InteropServices.Out()] out ManipulatorPosition positionMinimum, [System.Runtime.InteropServices.Out()] out ManipulatorPosition positionMaximum);
        
        /// <summary>
        /// fromPosition is passed [In] only, so the converted position is a separate return value
        /// and the argument is unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743812)]
        ManipulatorPosition ConvertCoordinates([System.Runtime.InteropServices.In()] ManipulatorPosition fromPosition, [System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem coordinateSystem);
        
        /// <summary>
        /// InitializeManipulator, GetLicence and PrepareSystemForAlignment each return their result
        /// as a BSTR, which is marshalled to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string InitializeManipulator();
        
        /// <summary>
        /// Move, MoveRelative and InsertToPosition all take a ManipulatorPosition plus a
        /// Synchronous flag that is passed through to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743814)]
        void Move([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        [System.Runtime.InteropServices.DispId(1610743815)]
        void MoveRelative([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// Jog reuses ManipulatorPosition for a value named Speed, so the same structure carries
        /// speeds here rather than coordinates.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743816)]
        void Jog([System.Runtime.InteropServices.In()] ManipulatorPosition Speed);
        
        [System.Runtime.InteropServices.DispId(1610743817)]
        void StopMove();
        
        [System.Runtime.InteropServices.DispId(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLicence();
        
        [System.Runtime.InteropServices.DispId(1610743819)]
        void SavePosition([System.Runtime.InteropServices.In()] enManipulatorAlignPosition positionType);
        
        /// <summary>
        /// LoadPosition puts its out parameter first and the positionType selector second, unlike
        /// SavePosition, which takes only the selector.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743820)]
        void LoadPosition([System.Runtime.InteropServices.Out()] out ManipulatorPosition pPosition, [System.Runtime.InteropServices.In()] enManipulatorAlignPosition positionType);
        
        [System.Runtime.InteropServices.DispId(1610743821)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string PrepareSystemForAlignment();
        
        [System.Runtime.InteropServices.DispId(1610743822)]
        void InsertToPosition([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// The angle parameter is named as radians. The compucentric and Synchronous bools go out
        /// as VARIANT_BOOL under default COM marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610743823)]
        void Rotate([System.Runtime.InteropServices.In()] double dAngleRadians, [System.Runtime.InteropServices.In()] bool compucentric, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        [System.Runtime.InteropServices.DispId(1610743824)]
        void RotateRelative([System.Runtime.InteropServices.In()] double dAngleRadians, [System.Runtime.InteropServices.In()] bool compucentric, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        [System.Runtime.InteropServices.DispId(1610743825)]
        void Home();
        
        [System.Runtime.InteropServices.DispId(1610743826)]
        void SaveClickPosition([System.Runtime.InteropServices.In()] double dPositionX, [System.Runtime.InteropServices.In()] double dPositionY);
        
        [System.Runtime.InteropServices.DispId(1610743827)]
        void SaveAlignment();
    }
    
    [System.Runtime.InteropServices.Guid("CFFDDA8F-1952-4E43-A675-3FA19F3DE3AB")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManipulatorEvents {
        
        [System.Runtime.InteropServices.DispId(201)]
        void OnPositionChanged([System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem Coordinates);
        
        [System.Runtime.InteropServices.DispId(202)]
        void OnProcessingStateChanged([System.Runtime.InteropServices.In()] enManipulatorProcessingState proccessingstate);
        
        [System.Runtime.InteropServices.DispId(203)]
        void OnFunctionalityStateChanged([System.Runtime.InteropServices.In()] enManipulatorFunctionalityState functionalstate);
    }
    
    /// <summary>
    /// Uses the same three DispIds as IManipulatorEvents, but each event arrives as an event ID and
    /// an int payload, so a sink on this interface gets raw integers instead of the enums.
    /// </summary>
    [System.Runtime.InteropServices.Guid("C8058EC6-E10C-4AA9-8934-74795DDD382F")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IManipulatorFclEvents {
        
        /// <summary>
        /// PreserveSig keeps these handlers with the declared void signature instead of the
        /// HRESULT-returning form.
        /// </summary>
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispId(201)]
        void OnPositionChanged(int nEventID, int nData);
        
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispId(202)]
        void OnProcessingStateChanged(int nEventID, int nData);
        
        [System.Runtime.InteropServices.PreserveSig()]
        [System.Runtime.InteropServices.DispId(203)]
        void OnFunctionalityStateChanged(int nEventID, int nData);
    }
}
