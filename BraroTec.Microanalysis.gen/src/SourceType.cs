/*
 * Numbers the source kinds from 0, so SourceUnknown is 0 and SourceEdsStd is 4, and the Guid tags
 * the COM type.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("26F58E6C-8778-4A47-AD28-EBC8CEBD22A1")]
    public enum SourceType
    {
        SourceUnknown,
        SourceEds,
        SourceWds,
        SourceFile,
        SourceEdsStd
    }
}
