/*
 * Declares an IUnknown-based COM interface that exposes a Position through its Value property.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("4865E0FD-424E-4FC7-837F-E32CB2F1A5B7")]
    [TypeLibType(256)]
    [InterfaceType(1)]
    public interface IParameterPosition
    {

        //Properties
        [DispId(1610678272)]
        Position Value{
            // Only a getter is declared, so managed code cannot assign Value through this
            // interface.
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
    }
}
