using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace RenleFen
{
   /// <summary>
   /// A vacuum gauge: its name, state and last pressure, whether the reading is out of range at
   /// either end, and the trip interval it runs at. Changes arrive through IGaugeEvents.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IGauge
   {
      string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

      enGaugeState State { get; }

      double Pressure { get; }

      bool IsUnderflow { get; }

      bool IsOverflow { get; }

      enTripInterval TripInterval { get; }
   }

   public partial class GaugeClass
   {
      public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

      public virtual extern enGaugeState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      public virtual extern double Pressure { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      public virtual extern bool IsUnderflow { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      public virtual extern bool IsOverflow { [MethodImpl(MethodImplOptions.InternalCall)] get; }

      public virtual extern enTripInterval TripInterval { [MethodImpl(MethodImplOptions.InternalCall)] get; }
   }

   /// <summary>
   /// The result of a pressure measurement of a vacuum chamber or the autoloader.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface PressureMeasurementResult
   {
      double Pressure { get; }
   }

   /// <summary>
   /// Test interface of the vacuum class; no caller uses a member of it.
   /// </summary>
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IVacuumTest
   {
   }
}
