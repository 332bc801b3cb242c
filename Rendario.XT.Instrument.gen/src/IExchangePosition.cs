/*
 * Declares a dual COM interface that stores and reads ExchangePosition structures by an integer
 * index.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("EDF01F87-B98E-4382-9BBA-17ED2C653DAF")]
    [ComImport()]
    public interface IExchangePosition
    {
        /// <summary>
        /// The In ref parameter passes the struct by pointer and marks it as input only.
        /// </summary>
        [DispId(1610743808)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Set([In] int Index, [In] ref ExchangePosition ExchangePosition);
        /// <summary>
        /// Get fills the caller's struct through the out parameter.
        /// </summary>
        [DispId(1610743809)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Get([In] int Index, [Out] out ExchangePosition ExchangePosition);
    }
}
