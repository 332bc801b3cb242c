/*
 * Wraps a COM stage-device object whose extern methods, implemented by the runtime and forwarded
 * to the COM instance, stop motion, report and home axes, lock axes, and prepare for unload or
 * load. The axis methods all use CoordinateMask, so a value read from GetHomeableAxes or
 * GetLockedAxes has the same type that HomeAxes and SetLockedAxes accept. Device events come
 * through ICompustageDeviceEvents.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.ICompustageDeviceEvents))]
    [ComImport()]
    [Guid("CF297083-065F-445C-B408-45895CE11609")]
    public partial class CompustageDeviceClass : ICompustageDevice, CompustageDevice, ICompustageDeviceEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.CompustageDevice
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CoordinateMask GetHomedAxes();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CoordinateMask GetHomeableAxes();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HomeAxes([In] CoordinateMask mask);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern CoordinateMask GetLockedAxes();
        
        /// <summary>
        /// SetLockedAxes takes the same mask type that GetLockedAxes returns, so the current mask
        /// can be read, adjusted and written back, leaving the other axes as they were.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLockedAxes([In] CoordinateMask lockedAxes);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrepareForUnload();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PrepareForLoad();
    }
}
