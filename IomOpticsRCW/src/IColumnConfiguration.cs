/*
 * Declares a COM interface that answers, for each integer value, whether a configuration is
 * supported, together with an enum of three numbered values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomOpticsRCW;

[ComImport]
[Guid("0A8EEDD5-6192-4490-91FA-E020C039CC1B")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IColumnConfiguration
{
    /// <summary>
    /// IndexerName exposes the indexer as IsSupported to other languages. In C# it is read as
    /// config[value].
    /// </summary>
    [IndexerName("IsSupported")]
    [DispId(1610678272)]
    bool this[[In] int val]
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        get;
    }
}

/// <summary>
/// The configuration capabilities the column answers IsSupported for, by number.
/// </summary>
public enum EnConfigurationCaps
{
    D = 0,
    FF = 1,
    XL = 2
}
