using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class SpecimenShapeStateControlClass wraps the coclass SpecimenShapeStateControl.
    //     SpecimenShapeStateControl object may be created by calling new as well as
    //     by calling the CreateInstance method of the System.Type object which represents
    //     this coclass. SpecimenShapeStateControl coclass is used to access information
    //     about a Specimen Change State
    [Guid("9E6E1741-651F-4F7F-B863-111F548A8D79")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISpecimenShapeStateControlEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class SpecimenShapeStateControlClass : ISpecimenShapeStateControl, SpecimenShapeStateControl, ISpecimenShapeStateControlEvents_Event, IControlItem, _ISpecimenShapeStateControlTest
    {
        // Summary:
        //     Sets the target value of the control item.
        //
        // Parameters:
        //   State:
        //     State to which control item will be moved to
        //
        //   CallType:
        //     How the method is executed, asynchronous, synchronous...
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTargetValue([In] enSpecimenShapeType State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
        //
        // Summary:
        //     Name of the control
        //
        // Returns:
        //     The control's name
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        //
        // Summary:
        //     Item type (readable, settable, has state, camera...)
        //
        // Returns:
        //     Returns the item type
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern enControlItemType GetType();
        //
        // Summary:
        //     True, if value can change (is a set option is available)
        //
        // Returns:
        //     Returns True, if the control is controllable
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsControllable();
        //
        // Summary:
        //     True, if value is currently changing
        //
        // Returns:
        //     Return True, if the control is changing
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsChanging();
        //
        // Summary:
        //     If True, a SetValue call can be interrupted
        //
        // Returns:
        //     If True, a SetValue call can be interrupted
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAbortable();
        //
        // Summary:
        //     Maximum number of Events per second and Control Item.
        //     If -1, the notification is on demand.
        //     If -2, the notification is off by default
        //
        // Returns:
        //     Maximum number of Events per second and Control Item
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetMaximumNumberOfEvents();
        //
        // Summary:
        //     Set the maximum number of Events per second and Control Item.
        //     If -1, the notification is on demand.
        //     If -2, the notification is off by default
        //
        // Parameters:
        //   NumberOfEventsPerSecond:
        //     Maximum number of events per second
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMaximumNumberOfEvents([In] int NumberOfEventsPerSecond);
        //
        // Summary:
        //     Expected Change Time. This is an es imation on how long a SetValue(...) takes.
        //     -1 means infinit.
        //
        // Returns:
        //     The expected change time
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetExpectedChangeTime();
        //
        // Summary:
        //     Time After Which Kernel issues a Time-out event if the GUI has not read out
        //     the change yet (=> GetValue() result has not received after SetValue or an
        //     Event with 'item changed' arrived). 0 means infinit.
        //
        // Returns:
        //     The time out time of the method
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double GetTimeOutTime();
        //
        // Summary:
        //     Aborts all (asynchronous) SetValue(...) operations for this item.
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Abort();
        //
        // Summary:
        //     Set new should state
        //
        // Parameters:
        //   State:
        //     New state
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetValue([In] enSpecimenShapeType State);
        //
        // Summary:
        //     Gets the name of a state
        //
        // Parameters:
        //   State:
        //     State of which name will be returned
        //
        // Returns:
        //     Name of queried state
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string StateName([In] enSpecimenShapeType State);
        //
        // Summary:
        //     Set state by name
        //
        // Parameters:
        //   Name:
        //     Name of the state which will be set
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStateByName([In][MarshalAs(UnmanagedType.BStr)] string Name);
        //
        // Summary:
        //     enables or disables the state given in parameter 1
        //
        // Parameters:
        //   State:
        //     State of the control to be enabled or disabled
        //
        //   Allowed:
        //     True enables, False disables the state
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStateAllowed([In] enSpecimenShapeType State, [In] bool Allowed);
    }
}
