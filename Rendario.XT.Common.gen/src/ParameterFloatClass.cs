/*
 * Binds this class to a COM coclass that exposes a float parameter, with IParameterFloatEvents as
 * its event source and Value as its default member. Limits returns the range through two out
 * doubles.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, ComSourceInterfaces("Rendario.XT.Common.gen.IParameterFloatEvents\0\0"), ClassInterface(ClassInterfaceType.None), Guid("E2C377E3-F980-4FCB-99C9-DA9B7BCBB388"), DefaultMember("Value")]
    public partial class ParameterFloatClass : IParameterFloat, ParameterFloat, IParameterFloatEvents_Event, IParameter, IDefaultFloat
    {
        /// <summary>
        /// Returns the minimum first and the maximum second.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Limits(out double pMin, out double pMax);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enAccessType GetAccess();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        /// <summary>
        /// This GetType hides object.GetType; call GetType on the instance cast to object to get
        /// its System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enParameterType GetType();
    }
}
