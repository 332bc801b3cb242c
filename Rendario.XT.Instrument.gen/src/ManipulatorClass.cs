/*
 * Wraps a COM manipulator. Its position methods exchange ManipulatorPosition structs that carry a
 * coordinate system and an axis mask along with x, y, z and r. Reads come from GetPosition,
 * GetPositionLimits and LoadPosition, and ConvertCoordinates changes frames. Motion is commanded
 * by Move, MoveRelative, InsertToPosition, Jog, Rotate, RotateRelative, Home and StopMove.
 * Alignment uses PrepareSystemForAlignment, SavePosition, SaveClickPosition and SaveAlignment.
 * Each call is forwarded to the native object, and a failing HRESULT is raised as a COMException.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IManipulatorEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("9AACCA71-3DC6-46ED-A5C7-1820F33F2DB4")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class ManipulatorClass : IManipulator, Manipulator, IManipulatorEvents_Event {
        
        /// <summary>
        /// The returned struct is the retval of the COM method and is marshaled back by value. The
        /// coordinateSystem argument is sent separately from any struct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        public virtual extern ManipulatorPosition GetPosition([System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem coordinateSystem);
        
        /// <summary>
        /// Both bounds arrive through out parameters of a single call, so the minimum and maximum
        /// come from one native read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743811)]
        public virtual extern void GetPositionLimits(out ManipulatorPosition positionMinimum, out ManipulatorPosition positionMaximum);
        
        /// <summary>
        /// The input struct already carries its own coordinateSystem field, and the target system
        /// is passed as a separate argument. The struct is passed by value, so the caller's copy
        /// stays unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        public virtual extern ManipulatorPosition ConvertCoordinates([System.Runtime.InteropServices.In()] ManipulatorPosition fromPosition, [System.Runtime.InteropServices.In()] enManipulatorCoordinateSystem coordinateSystem);
        
        /// <summary>
        /// The result text arrives as a BSTR that is copied into a managed string. Nothing on the
        /// managed side interprets it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743813)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string InitializeManipulator();
        
        /// <summary>
        /// The struct's axisMask and coordinateSystem fields are sent along with x, y, z and r. A
        /// struct built with new ManipulatorPosition() therefore sends zero in both fields, not
        /// just zero coordinates. Synchronous goes over as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        public virtual extern void Move([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// Takes the same struct and flag as Move, so mixing up the two calls still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        public virtual extern void MoveRelative([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// Speed reuses the position struct, so the axisMask and coordinateSystem fields travel
        /// with the four doubles. There is no Synchronous flag here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        public virtual extern void Jog([System.Runtime.InteropServices.In()] ManipulatorPosition Speed);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        public virtual extern void StopMove();
        
        /// <summary>
        /// The BSTR result is copied into a managed string, and the native BSTR is freed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743818)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string GetLicence();
        
        /// <summary>
        /// Only an enManipulatorAlignPosition selector is passed; no position goes in with it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        public virtual extern void SavePosition([System.Runtime.InteropServices.In()] enManipulatorAlignPosition positionType);
        
        /// <summary>
        /// The out struct comes first and the selector second. Late-bound callers that pass
        /// arguments by position must keep this order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743820)]
        public virtual extern void LoadPosition(out ManipulatorPosition pPosition, [System.Runtime.InteropServices.In()] enManipulatorAlignPosition positionType);
        
        /// <summary>
        /// Like InitializeManipulator, it returns its text as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string PrepareSystemForAlignment();
        
        /// <summary>
        /// Has the same struct plus Synchronous shape as Move and MoveRelative, with the same
        /// zero-default behavior for the mask and system fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743822)]
        public virtual extern void InsertToPosition([System.Runtime.InteropServices.In()] ManipulatorPosition Position, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// The angle is a double followed by two VARIANT_BOOL flags, compucentric and then
        /// Synchronous. Both flags are bool, so swapping them still compiles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        public virtual extern void Rotate([System.Runtime.InteropServices.In()] double dAngleRadians, [System.Runtime.InteropServices.In()] bool compucentric, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// Takes the same three arguments in the same order as Rotate.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743824)]
        public virtual extern void RotateRelative([System.Runtime.InteropServices.In()] double dAngleRadians, [System.Runtime.InteropServices.In()] bool compucentric, [System.Runtime.InteropServices.In()] bool Synchronous);
        
        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        public virtual extern void Home();
        
        /// <summary>
        /// Takes two plain doubles rather than a ManipulatorPosition, so no axis mask or coordinate
        /// system travels with them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743826)]
        public virtual extern void SaveClickPosition([System.Runtime.InteropServices.In()] double dPositionX, [System.Runtime.InteropServices.In()] double dPositionY);
        
        /// <summary>
        /// Takes no arguments. Its DispId 1610743827 ends the consecutive run that starts at
        /// 1610743810 with GetPosition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        public virtual extern void SaveAlignment();
    }
}
