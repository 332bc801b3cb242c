/*
 * Holds a minimum and a maximum as two sequential doubles, and the field order fixes the unmanaged
 * layout.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[Guid("935196BD-AE90-40D2-9E02-75AAEA1815EE")]
[StructLayout(LayoutKind.Sequential, Pack = 8)]
public struct Range
{
    public double Minimum;

    public double Maximum;
}
