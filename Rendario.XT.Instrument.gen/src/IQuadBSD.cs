/*
 * Extends ISegmentedDetector with one call that passes channel settings as a C-style int array
 * declared as six elements.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("CFEF281F-1D6C-4A0B-A90E-2A2E2708409D")]
    [TypeLibType(((short)(4160)))]
    public interface IQuadBSD : ISegmentedDetector {
        
        [DispId(0x0000001A)]
        void SetChannelsSettings([In()] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0, SizeConst=6)] int[] ChannelCombination);
    }
}
