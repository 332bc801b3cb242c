/*
 * Dual interface for a floating-point parameter; its declared member returns the lower and upper
 * bounds as doubles.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// DefaultMember directs late-bound default access to Value.
    /// </summary>
    [Guid("A2F46C77-FFC4-40D4-9157-052787C1C450"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, DefaultMember("Value")]
    public interface IParameterFloat
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void Limits(out double pMin, out double pMax);
    }
}
