/*
 * Declares a COM-imported class whose members have no managed body. The runtime forwards each
 * extern call to the COM object that the class Guid identifies. The class implements the chamber,
 * test and event interfaces. ComSourceInterfaces names IVacuumChamberEvents as the outgoing
 * interface that event subscriptions on this class connect to.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenleFen
{
   [ComImport, Guid("3B37B05E-A71C-4200-B795-86254058DD53")]
   [ClassInterface(ClassInterfaceType.None)]
   [ComSourceInterfaces("RenleFen.IVacuumChamberEvents\0\0")]
   public partial class CoVacuumChamberClass : IVacuumChamber, CoVacuumChamber, IVacuumChamberEvents_Event, IVacuumChamberTest
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Evacuate();

      [MethodImpl(MethodImplOptions.InternalCall)]
      public virtual extern void Vent();

	  /// <summary>
	  /// The returned interface pointer is marshaled as an interface and wrapped as a managed
	  /// PressureMeasurementResult.
	  /// </summary>
	  [return: MarshalAs(UnmanagedType.Interface)]
	  [MethodImpl(MethodImplOptions.InternalCall)]
	  public virtual extern PressureMeasurementResult MeasurePressure();

	  /// <summary>
	  /// The observer is passed in as a COM interface pointer; the COM object decides what it
	  /// keeps.
	  /// </summary>
	  [MethodImpl(MethodImplOptions.InternalCall)]
	  public virtual extern void RegisterVentActionObserver([In, MarshalAs(UnmanagedType.Interface)] IVacuumActionObserverTest p);

	  [MethodImpl(MethodImplOptions.InternalCall)]
	  public virtual extern void UnregisterVentActionObserver([In, MarshalAs(UnmanagedType.Interface)] IVacuumActionObserverTest p);

	  [MethodImpl(MethodImplOptions.InternalCall)]
	  public virtual extern void ContinueVentAction([In, MarshalAs(UnmanagedType.Interface)] IVacuumActionObserverTest p);
   }
}
