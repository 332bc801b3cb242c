/*
 * Declares the COM interface for a single temperature stage profile point, with four read-write
 * double properties: StartTime, Target, Ramp and WaitDuration. Every get and set is a call on the
 * COM object itself.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// The interface is called through its vtable, so the property order here must match the COM
    /// interface's slot order.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FOleAutomation)]
    [Guid("71909E5B-144F-4EAE-B663-61E3DA00A929")]
    [ComImport]
    public interface ITemperatureStageProfilePoint
    {
        /// <summary>
        /// The getter and setter of each property share one DispId, and the ids increase by two
        /// from one property to the next.
        /// </summary>
        [DispId(1610743808)]
        double StartTime
        {
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            // [param: In] marks the setter's value as input-only for marshaling.
            [DispId(1610743808)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610743810)]
        double Target
        {
            [DispId(1610743810)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743810)]
            set;
        }
        [DispId(1610743812)]
        double Ramp
        {
            [DispId(1610743812)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743812)]
            set;
        }
        [DispId(1610743814)]
        double WaitDuration
        {
            [DispId(1610743814)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [DispId(1610743814)]
            set;
        }
    }
}
