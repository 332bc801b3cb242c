/*
 * Binds this class to a COM coclass that exposes a boolean parameter, with IParameterBooleanEvents
 * as its event source. DefaultMember names Value for late-bound callers that invoke the default
 * member.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, ComSourceInterfaces("Rendario.XT.Common.gen.IParameterBooleanEvents\0\0"), DefaultMember("Value"), Guid("006C532B-28FE-4EB6-A107-9A35358860F7"), ClassInterface(ClassInterfaceType.None)]
    public partial class ParameterBooleanClass : IParameterBoolean, ParameterBoolean, IParameterBooleanEvents_Event, IParameter, IDefaultBoolean
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enAccessType GetAccess();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        /// <summary>
        /// This GetType hides object.GetType and returns an enParameterType. To get the runtime
        /// System.Type, cast the instance to object first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enParameterType GetType();
    }
}
