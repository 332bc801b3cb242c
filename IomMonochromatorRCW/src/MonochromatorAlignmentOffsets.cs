namespace IomMonochromatorRCW
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A monochromator alignment offset (the focus): the aligned value and the user's offset on
    /// top of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IMonochromatorAlignmentOffset
    {
        double Aligned { get; }

        double User { get; [param: In] set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface coMonochromatorAlignmentOffset : IMonochromatorAlignmentOffset, IMonochromatorAlignmentOffsetEvents_Event
    {
    }

    /// <summary>
    /// A monochromator shift offset: the aligned value and the user's offset on top of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IMonochromatorAlignmentShiftOffset
    {
        double Aligned { get; }

        double User { get; [param: In] set; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface coMonochromatorAlignmentShiftOffset : IMonochromatorAlignmentShiftOffset, IMonochromatorAlignmentShiftOffsetEvents_Event
    {
    }
}
