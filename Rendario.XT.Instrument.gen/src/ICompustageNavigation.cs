/*
 * Declares a COM interface, bound through its vtable, that reads the Z-to-working-distance linking
 * state, requests that link, and runs a compucentric flip.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComImport()]
   [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
   [Guid("A401C771-0D35-4B44-9161-C42BFFCAE027")]
   [TypeLibType(256)]
   public interface ICompustageNavigation
   {
        LinkingZtoWorkingDistanceState GetLinkingState();

        void LinkZToWorkingDistance();

        /// <summary>
        /// The strategy is passed as a COM interface pointer, and the declaration order of these
        /// methods fixes their vtable slots.
        /// </summary>
        void CompucentricFlip([MarshalAs(UnmanagedType.Interface)][In]IMoveStrategy strategy);
    };
}
