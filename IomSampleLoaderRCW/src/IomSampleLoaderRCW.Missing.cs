namespace IomSampleLoaderRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A place that holds a sample: a cassette slot or the stage slot.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISlot
    {
        string SlotID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

        enSampleLoaderSlotState State { get; }

        object Sample { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// A slot of a cassette, with the action that unloads its sample to the stage.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICassetteSlot : ISlot
    {
        object LoadAction { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object UnloadAction { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// The slot on the stage; SampleOriginSlot is the cassette slot its sample came from.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStageSlot : ISlot
    {
        object SampleOriginSlot { [return: MarshalAs(UnmanagedType.IUnknown)] get; }

        object UnloadAction { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    /// <summary>
    /// A sample: its identifier and the description a user may change.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISample
    {
        string SampleID { [return: MarshalAs(UnmanagedType.BStr)] get; }

        string Description { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The docking of a cassette.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IDocking
    {
        enDockingState DockingState { get; }
    }

    /// <summary>
    /// The handler type under which the TEM layer subscribes to slot state changes.
    /// </summary>
    [ComVisible(false)]
    public delegate void Action_ISlotEvents_State_OnChanged([In, ComAliasName("IomSampleLoaderRCW.enSampleLoaderSlotState")] enSampleLoaderSlotState State);

    /// <summary>
    /// Slot events as the TEM layer subscribes to them: the state change of ISlotEvents.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISlotEvents_Event
    {
        event Action_ISlotEvents_State_OnChanged State_OnChanged;
    }

    /// <summary>
    /// Docking events: the docked state change of IDockingEvents, under the name the TEM layer
    /// subscribes with.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IDockingEvents_Event
    {
        event IDockingEvents_DockedStateChangedEventHandler DockingStateChanged;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface ISampleEvents_Event
    {
        event ISampleEvents_DescriptionChangedEventHandler DescriptionChanged;
    }

    public partial class SampleLoaderClass
    {
        public virtual extern ICassetteCollection Cassettes { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern object Initialization { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        public virtual extern object Loading { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        public virtual extern object StageSlot { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    public partial class SampleLoader2Class
    {
        public virtual extern ICassetteCollection Cassettes { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern object Initialization { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        public virtual extern object Loading { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }

        public virtual extern object StageSlot { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }

    public partial class TransferActionClass
    {
        public virtual extern object ControlActionBase { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; }
    }
}
