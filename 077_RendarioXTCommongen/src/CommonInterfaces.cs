namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;

    // Interfaces that the coclasses of this library list and no file declares. Their IIDs are not
    // in the files, so they are plain (not ComImport) and carry only what the files use of them.

    /// <summary>
    /// Default interface of ParameterBooleanClass; the class holds only the IParameter members.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterBoolean
    {
    }

    /// <summary>
    /// Default interface of ParameterStringClass; the class holds only the IParameter members.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IParameterString
    {
    }

    /// <summary>
    /// Default-value interface of ParameterBooleanClass, beside IDefaultFloatPair.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDefaultBoolean
    {
    }

    /// <summary>
    /// Default-value interface of ParameterFloatClass, beside IDefaultFloatPair.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDefaultFloat
    {
    }

    /// <summary>
    /// Default-value interface of ParameterIntegerClass, beside IDefaultFloatPair.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDefaultInteger
    {
    }

    /// <summary>
    /// An item of Conditions (get_ItemByName). No coclass or default interface of it is in the
    /// files; it carries the condition events that IConditionEvents_EventProvider serves.
    /// </summary>
    public interface Condition : IConditionEvents_Event
    {
    }
}
