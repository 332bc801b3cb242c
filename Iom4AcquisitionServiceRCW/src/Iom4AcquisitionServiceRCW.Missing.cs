/*
 * Declares COM interfaces with no members that derive from IUnknown rather than IDispatch and are
 * flagged as OLE Automation compatible, so interop signatures can name them as parameter or return
 * types. With no members, a reference of one of these types can be held and passed back to COM,
 * but nothing can be invoked through it.
 */
namespace Iom4AcquisitionServiceRCW
{
    using System.Runtime.InteropServices;

    // The service objects below are named by the members of this interop and used by no caller;
    // they stand as types only.

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface EdxDetectorSettings
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface EdxSegmentSettings
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface EdxSetting
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICalibrationCollection
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDetectorControl
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFruInfoCollection
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IKeyValuePairCollection
    {
    }

    /// <summary>
    /// This interface is non-generic, so code in this namespace that writes KeyValuePair&lt;K,V&gt;
    /// still resolves to the generic struct, while a plain KeyValuePair names this interface.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface KeyValuePair
    {
    }
}
