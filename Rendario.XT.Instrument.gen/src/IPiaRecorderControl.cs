/*
 * Declares the COM contract for recorder channels. Callers attach acquisition clients per channel,
 * configure and enable channels, stop recording, and read the channel count and the ADC channel
 * list. It binds through the IUnknown vtable, so each member's slot follows declaration order
 * rather than its DispId.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;


    [ComImport()]
    [Guid("C6020A9C-7987-4D67-AAFF-3DB1ADE2324A")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(64)))]
    public interface IPiaRecorderControl {
        
        /// <summary>
        /// Undo a subscription with UnsubscribeAcquisition, passing the same channel and client.
        /// </summary>
        [DispId(0x60010000)]
        void SubscribeAcquisition([In()] uint channel, [In()] [MarshalAs(UnmanagedType.Interface)] IPiaRecorderAcquisition Client);
        
        [DispId(0x60010001)]
        void UnsubscribeAcquisition([In()] uint channel, [In()] [MarshalAs(UnmanagedType.Interface)] IPiaRecorderAcquisition Client);
        
        [DispId(0x60010002)]
        void SetEnabled([In()] uint channel, [In()] bool Enabled);
        
        [DispId(0x60010003)]
        void StopRecording([In()] uint channel);
        
        [DispId(0x60010004)]
        void SetVideoAcquisitionEnabled([In()] bool Enabled);
        
        /// <summary>
        /// Takes ten positional unsigned and boolean arguments, so every call site must keep this
        /// exact order.
        /// </summary>
        [DispId(0x60010005)]
        void Configure([In()] uint channel, [In()] uint analogInput, [In()] uint recorderInput, [In()] uint recorderMode, [In()] uint sampleMode, [In()] uint samplePeriod, [In()] uint stopCount, [In()] bool useAcqEnable, [In()] bool invertMSB, [In()] uint acquisitionDelayClocks);
        
        [DispId(0x60010006)]
        uint RecorderChannelCount {
            [DispId(0x60010006)] get;
        }
        
        [DispId(0x60010007)]
        uint[] AvailableAdcChannels {
            [DispId(0x60010007)] get;
        }
    }
}
