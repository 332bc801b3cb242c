/*
 * Declares an IUnknown-based dewar interface with three getters. Each getter is an extern call
 * with no arguments that returns an enum value from the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   [ComImport, Guid("3B490C89-EB36-44C1-8B76-7BEB9CC4169D")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface IDewar
   {
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: ComAliasName("RenleFen.enDewarSensorType")]
      enDewarSensorType GetSensorType();

      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: ComAliasName("RenleFen.enDewarLevelStatus")]
      enDewarLevelStatus GetRefrigerantLevelStatus();

      /// <summary>
      /// On an IDewar-typed reference, GetType() binds to this member and returns an enDewarId, not
      /// a System.Type.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: ComAliasName("RenleFen.enDewarId")]
      enDewarId GetType();
   }
}
