/*
 * Dispatch-only event interface for active stage state control. The value, the target and the
 * allowed or disallowed states arrive as enActiveStageState, and the boolean flags and errors
 * arrive separately. Because sinks are called by DispId, the declaration order does not matter,
 * but every DispId must match the source.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("BD8F6ADF-F30C-437B-8CD0-B0E0A6208074")]
    [InterfaceType(2)]
    [TypeLibType(0x1000)]
    public interface IActiveStageStateControlEvents
    {
        [DispId(4)]
        void OnValueChanged([In] enActiveStageState State);

        [DispId(5)]
        void OnTargetValueChanged([In] enActiveStageState State);

        [DispId(9)]
        void OnFinished();

        [DispId(2)]
        void OnControllableChanged([In] bool Value);

        [DispId(3)]
        void OnAbortableChanged([In] bool Value);

        [DispId(6)]
        void OnStateAllowedChanged([In] enActiveStageState State);

        [DispId(7)]
        void OnStateDisallowedChanged([In] enActiveStageState State);

        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)] int Error);

        /// <summary>
        /// Unlike the other flag events, this one passes an int rather than a bool.
        /// </summary>
        [DispId(1)]
        void _OnSynchronizedChanged([In] int Value);
    }

}
