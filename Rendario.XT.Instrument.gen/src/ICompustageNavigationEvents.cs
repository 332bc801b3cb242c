/*
 * Declares a dispatch event sink for compustage navigation, with linking state and two allowed
 * flags, plus one .NET delegate for each notification that takes the same parameter.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   /// <summary>
   /// ComVisible(false) keeps these delegates out of what COM sees, so they exist only for .NET
   /// event handlers.
   /// </summary>
   [ComVisible(false)]
   public delegate void ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler(System.Boolean Allowed);

   [ComVisible(false)]
   public delegate void ICompustageNavigationEvents_LinkingAllowedChangedEventHandler(System.Boolean Allowed);

   [ComVisible(false)]
   public delegate void ICompustageNavigationEvents_LinkingStateChangedEventHandler(LinkingZtoWorkingDistanceState linkingState);

   /// <summary>
   /// The sink is IDispatch-based, so DispIds 273 to 275, not the order of declaration, decide
   /// which method each call reaches.
   /// </summary>
   [ComImport()]
   [TypeLibType(4096)]
   [Guid("FBC3701B-7E73-4F79-9B3A-38C1014E9B5A")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface ICompustageNavigationEvents
   {
        [DispId(273)]
        void LinkingStateChanged(LinkingZtoWorkingDistanceState linkingState);

        [DispId(274)]
        void LinkingAllowedChanged(System.Boolean Allowed);

        [DispId(275)]
        void CompucentricFlipAllowedChanged(System.Boolean Allowed);
    };
}
