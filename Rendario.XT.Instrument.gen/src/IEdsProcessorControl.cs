/*
 * Declares a COM interface bound by vtable rather than IDispatch, with three commands that take no
 * arguments and return nothing; a failing HRESULT is thrown as an exception.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("68D3E560-7F75-4EF1-BCF4-95A038514890")]
    [ComImport()]
    public interface IEdsProcessorControl
    {
        /// <summary>
        /// The native slots follow declaration order, so reordering these methods sends calls to
        /// the wrong entry.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void FactoryReset();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ResetStaticParameters();
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ExportParameterSnapshot();
    }
}
