namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// IUnknown-only extension, so it has no DispIds and is reachable only through vtable binding.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("0913CEC8-A0C4-4B6A-8FAA-EA42971F0CDF"), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IParameterTable2D1DExt
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOutputValue([In] double InputValueI, [In] int IndexJ, out double OutputValue);
    }
}
