/*
 * Wraps a COM navigation object through which callers read the Z-to-working-distance linking
 * state, request linking and trigger a compucentric flip. Change notifications arrive through
 * ICompustageNavigationEvents. All three methods are extern and forwarded by the runtime to the
 * COM instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.ICompustageNavigationEvents))]
    [ComImport()]
    [Guid("1848FB62-6288-4AA2-8ABB-36B5AAB296DA")]
    public partial class CompustageNavigationClass : ICompustageNavigation, CompustageNavigation, ICompustageNavigationEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.CompustageNavigation
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern LinkingZtoWorkingDistanceState GetLinkingState();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LinkZToWorkingDistance();

        /// <summary>
        /// The strategy crosses as a COM interface pointer, so any IMoveStrategy passed here is
        /// used through COM.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CompucentricFlip([In, MarshalAs(UnmanagedType.Interface)] IMoveStrategy strategy);
    }
}
