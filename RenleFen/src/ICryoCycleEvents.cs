/*
 * Declares the five callbacks that a cryo cycle COM source raises, with one delegate per callback
 * taking the same parameter. This lets a .NET handler be stored for each event separately.
 * ComVisible(false) keeps the delegates out of what COM sees. The enum parameters keep their
 * type-library alias names.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace RenleFen
{
   /// <summary>
   /// Mirrors CryoRemainingTimeChanged below; the value is unsigned, so it is never negative.
   /// </summary>
   [ComVisible(false)]
   public delegate void ICryoCycleEvents_CryoRemainingTimeChangedEventHandler([In] uint val);

   [ComVisible(false)]
   public delegate void ICryoCycleEvents_CryoCycleStateChangedEventHandler([In, ComAliasName("RenleFen.enCryoCycleState")] enCryoCycleState __MIDL__ICryoCycleEvents0000);

   /// <summary>
   /// Mirrors AutonomousCryoCycleEnabledChanged; the flag arrives as a managed bool.
   /// </summary>
   [ComVisible(false)]
   public delegate void ICryoCycleEvents_AutonomousCryoCycleEnabledChangedEventHandler([In] bool val);

   [ComVisible(false)]
   public delegate void ICryoCycleEvents_AutonomousCryoCycleStateChangedEventHandler([In, ComAliasName("RenleFen.enAutoCryoCycleState")] enAutoCryoCycleState __MIDL__ICryoCycleEvents0001);

   [ComVisible(false)]
   public delegate void ICryoCycleEvents_AutonomousCryoCycleCountdownTimeChangedEventHandler([In] uint val);

   [ComImport, Guid("15D04770-844D-4A70-952F-6632BF7045BB")]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
   public interface ICryoCycleEvents
   {
      /// <summary>
      /// val is a uint passed by value; its unit is not fixed by this declaration.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CryoRemainingTimeChanged([In] uint val);

      /// <summary>
      /// The enum is passed by value; ComAliasName only keeps the type-library name.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      void CryoCycleStateChanged([In, ComAliasName("RenleFen.enCryoCycleState")] enCryoCycleState __MIDL__ICryoCycleEvents0000);

      [MethodImpl(MethodImplOptions.InternalCall)]
      void AutonomousCryoCycleEnabledChanged([In] bool val);

      [MethodImpl(MethodImplOptions.InternalCall)]
      void AutonomousCryoCycleStateChanged([In, ComAliasName("RenleFen.enAutoCryoCycleState")] enAutoCryoCycleState __MIDL__ICryoCycleEvents0001);

      /// <summary>
      /// Same shape as CryoRemainingTimeChanged: one unsigned value passed in.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall)]
      void AutonomousCryoCycleCountdownTimeChanged([In] uint val);
   }
}
