/*
 * Wraps a COM leveling-state control that sets an enLevelingState in several ways. SetTargetValue
 * takes a call type, SetValue takes the state alone, and SetStateByName takes a string. StateName
 * maps a state to text, and SetStateAllowed pairs a state with a bool flag. Besides the control
 * and event interfaces, the class also implements _ILevelingStateControlTest. Every call is
 * forwarded to the native object, and a failing HRESULT is raised as an exception.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("F2122CFA-BA7B-4195-92AD-4EB93E1CDD21")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ILevelingStateControlEvents\0\0")]
    public partial class LevelingSystemLevelingStateClass : ILevelingStateControl, LevelingSystemLevelingState, ILevelingStateControlEvents_Event, _ILevelingStateControlTest {
        
        // Implement ILevelingStateControl.SetTargetValue
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetTargetValue([System.Runtime.InteropServices.In()] enLevelingState State, [System.Runtime.InteropServices.In()] enCallType CallType = 0);
        
        /// <summary>
        /// Unlike SetTargetValue, it has no DispId and no call type argument. The caller decides
        /// which of the two to use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([System.Runtime.InteropServices.In()] enLevelingState State);
        
        /// <summary>
        /// The native BSTR result is copied into a managed string, and the marshaler then frees the
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string StateName([System.Runtime.InteropServices.In()] enLevelingState State);
        
        /// <summary>
        /// The managed string is copied into a new BSTR for the call, and null is passed as a null
        /// BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStateByName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Allowed is a C# bool marshaled as a VARIANT_BOOL, which is the default for bool in COM
        /// interop methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetStateAllowed([System.Runtime.InteropServices.In()] enLevelingState State, [System.Runtime.InteropServices.In()] bool Allowed);
    }
}
