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

    // Types the xT instrument library (Rendario.XT.Instrument.gen) names in this namespace.

    /// <summary>
    /// An item of a memento section (IMementoSection.Find and Name).
    /// </summary>
    public interface IMementoItem
    {
    }

    /// <summary>
    /// The items of a memento section (IMementoSection.Items).
    /// </summary>
    public interface IMementoItems
    {
    }

    /// <summary>
    /// A section of a memento: the IAlexMemento* sections derive from it and repeat these members.
    /// </summary>
    public interface IMementoSection
    {
        [DispId(1)]
        IMementoItems Items { [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMementoItem Find([In, MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name([In, MarshalAs(UnmanagedType.Interface)] IMementoItem pIItem);
    }

    /// <summary>
    /// Two-dimensional values of the mix parameters (IMixParameters2.SourceRatio, SourceInverted).
    /// </summary>
    public interface IVector
    {
    }

    public interface IMatrix
    {
    }

    /// <summary>
    /// Acquire mode of the mix parameters (IMixParameters2.Type, OnTypeChanged); its values are not
    /// in the files.
    /// </summary>
    public enum enAcquireMode
    {
    }
}
