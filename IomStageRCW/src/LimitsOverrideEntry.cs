/*
 * Pairs a client name marshaled as a BSTR with an inline Range, laid out sequentially with 8-byte
 * packing.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("874A8652-4870-4222-907B-CE6C3D3C124D")]
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct LimitsOverrideEntry
{
    [MarshalAs(UnmanagedType.BStr)]
    public string clientName;

    public Range limits;
}
