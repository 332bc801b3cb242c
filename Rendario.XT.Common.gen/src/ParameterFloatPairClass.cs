/*
 * Binds this class to a COM coclass for a parameter made of an X and a Y double, with
 * IParameterFloatPairEvents as its event source. The value, its limits and its default are all
 * passed as separate X and Y doubles, never as one combined object. GetValue is both the declared
 * default member and the holder of DispId 0, which is the ID late-bound clients use for the
 * default value.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport, DefaultMember("GetValue"), Guid("F2211A7A-2995-45A9-9D01-2C07FE7E998A"), ComSourceInterfaces("Rendario.XT.Common.gen.IParameterFloatPairEvents\0\0"), ClassInterface(ClassInterfaceType.None)]
    public partial class ParameterFloatPairClass : IParameterFloatPair, ParameterFloatPair, IParameterFloatPairEvents_Event, IParameter, IDefaultFloatPair
    {
        /// <summary>
        /// DispId 0 together with DefaultMember("GetValue") makes this the call used when a
        /// late-bound client reads the object's default value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
        public virtual extern void GetValue(out double pValueX, out double pValueY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void SetValue([In] double ValueX, [In] double ValueY);
        /// <summary>
        /// Returns four values in the order X min, X max, Y min, Y max.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void Limits(out double pMinX, out double pMaxX, out double pMinY, out double pMaxY);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enAccessType GetAccess();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        /// <summary>
        /// This GetType hides object.GetType and returns an enParameterType, not a System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern enParameterType GetType();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDefaultValue(out double defaultValueX, out double defaultValueY);
    }
}
