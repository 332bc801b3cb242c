/*
 * Defines a COM interface for name-keyed positioning commands that take and return either byte
 * arrays or strings. It also provides a state snapshot and indexed binary messages.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("7E93557E-E955-46BA-87AB-B0CD3BA2794C")]
    [TypeLibType(((short)(4160)))]
    public interface IPositioning2 {
        
        [DispId(0x60020000)]
        byte[] GetState();
        
        /// <summary>
        /// The byte arrays here are marshaled as SAFEARRAYs by default.
        /// </summary>
        [DispId(0x60020001)]
        byte[] Command([In()] [MarshalAs(UnmanagedType.BStr)] string bsName, [In()] byte[] inSA);
        
        [DispId(0x60020002)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Command2([In()] [MarshalAs(UnmanagedType.BStr)] string bsName, [In()] [MarshalAs(UnmanagedType.BStr)] string input);
        
        [DispId(0x60020003)]
        byte[] GetBinaryMessage([In()] int Index);
    }
}
