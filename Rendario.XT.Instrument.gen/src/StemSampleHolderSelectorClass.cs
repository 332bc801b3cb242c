using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class StemSampleHolderSelectorClass wraps the coclass StemSampleHolderSelector.
    //     StemSampleHolderSelector object may be created by calling new as well as by
    //     calling the CreateInstance method of the System.Type object which represents
    //     this coclass. This interface defines the methods of an object that sets the
    //     holder of a StemSampleHolderSelector instance.
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IStemSampleHolderSelectorEvents\0\0")]
    [Guid("F669337E-7B87-41BE-80F1-234E1CB1A7EA")]
    [ComImport]
    public partial class StemSampleHolderSelectorClass : IStemSampleHolderSelector,
        StemSampleHolderSelector, IStemSampleHolderSelectorEvents_Event
    {
        // Summary:
        //     Changes the current selected holder to the one under the provided name
        //
        // Parameters:
        //   holderName:
        //     Contains the name of the sample holder, the selector should be changed to
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHolder([In][MarshalAs(UnmanagedType.BStr)] string holderName);
    }
}
