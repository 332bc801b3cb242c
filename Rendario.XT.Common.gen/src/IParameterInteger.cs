/*
 * Dual interface for an integer parameter; its declared member returns the lower and upper bounds.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("7260C678-814B-42BB-86A1-077F03093C0D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), DefaultMember("Value"), ComImport]
    public interface IParameterInteger
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Limits(out int pMin, out int pMax);
    }
}
