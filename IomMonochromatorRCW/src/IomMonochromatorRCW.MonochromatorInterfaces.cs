/*
 * Declares the managed side of a COM monochromator component: command interfaces, callback
 * interfaces that the component calls into, delegate types with matching signatures, the integer
 * enums that cross the boundary, and two ComImport classes. A caller gets a COM object and calls
 * it through one of the command interfaces. The runtime marshals each call and raises a failing
 * HRESULT as an exception. Sub-objects come back from getters as interface pointers that the
 * runtime wraps. Notifications travel the other way through the *Events interfaces. All interfaces
 * here are IUnknown-based, so every member is bound by its slot position, and declaration order is
 * part of the binary contract.
 */
namespace IomMonochromatorRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The Guid is the IID used when the object is queried for this interface. With
    /// InterfaceIsIUnknown, slots 0 to 2 belong to IUnknown, and each member below takes the next
    /// slot in declaration order: the four getters first, then the twelve methods. For example, the
    /// State getter is slot 3 and Activate is slot 7. Inserting, removing or reordering any member
    /// shifts every later call onto a different native function.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("2C6B5B5F-6B1C-44C1-A51B-E152B77798D1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromator
    {
        
        /// <summary>
        /// The DispIds 1, 2, 4 and 5 only label the getters for automation lookup by number. Calls
        /// through this vtable interface use position, not these ids.
        /// </summary>
        [DispId(1)]
        [ComAliasName("IomMonochromatorRCW.enMonochromatorState")]
        enMonochromatorState State
        {
            // No managed body exists. The runtime supplies a stub that forwards to the COM object,
            // and because no PreserveSig is applied, a failing HRESULT surfaces as an exception
            // instead of a return code. The value crosses as its underlying integer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomMonochromatorRCW.enMonochromatorState")]
            get;
        }
        
        [DispId(2)]
        coMonochromatorExcitation Excitation
        {
            // The native getter returns an interface pointer, which the runtime wraps in a managed
            // object. Calls on that object go back through COM, and the native reference is
            // released when the wrapper is collected or released explicitly.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(4)]
        coMonochromatorPotential Potential
        {
            // Same marshaling as Excitation. It takes slot 5 because it follows Excitation in
            // declaration order, whatever its DispId says.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(5)]
        coMonochromatorAlignments Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Activation, deactivation, normalization and smart degaussing each appear as three void,
        /// parameterless calls: a plain one, an Async one and a Wait…Completed one. No handle is
        /// passed, so nothing in these signatures ties a Wait call to the Async call before it.
        /// Results can only be read back through State, the event interfaces, or an exception from
        /// a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitActivateCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Deactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeactivateAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitDeactivateCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Normalize();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NormalizeAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitNormalizeCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SmartDegauss();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SmartDegaussAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitSmartDegaussCompleted();
    }
    
    /// <summary>
    /// This interface has its own IID, so casting the same object to it performs a separate query.
    /// Its slot layout also differs from IMonochromator: the twelve methods fill slots 3 to 14, and
    /// State and Alignments take slots 15 and 16. State is therefore slot 15 here but slot 3 in
    /// IMonochromator, and code must not assume the two interfaces are interchangeable at the
    /// vtable level.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("BC1A19E7-281A-40EB-9289-0482133EC7EE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromator2
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Activate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActivateAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitActivateCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Deactivate();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeactivateAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitDeactivateCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Normalize();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NormalizeAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitNormalizeCompleted();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SmartDegauss();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SmartDegaussAsync();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitSmartDegaussCompleted();
    
        /// <summary>
        /// These getters sit after the methods because slot order follows declaration order. Moving
        /// them above Activate would bind State and Alignments to the native Activate and
        /// ActivateAsync slots.
        /// </summary>
        enMonochromatorState State { get; }
        /// <summary>
        /// Returns an interface pointer that the runtime wraps, in the same way as
        /// IMonochromator.Alignments.
        /// </summary>
        coMonochromatorAlignments Alignments { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    
    /// <summary>
    /// This is a callback interface: the component calls these methods on a sink, so any sink for
    /// it must keep AlignedChanged in slot 3 and UserChanged in slot 4. Neither callback carries
    /// data, so a handler learns only that a change happened and must read any new value itself.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("C5CC8834-424A-4970-B6E8-6BBF3B1E5B28")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorAlignmentOffsetEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AlignedChanged();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UserChanged();
    }
    
    /// <summary>
    /// This is the managed handler shape for the AlignedChanged callback, with the same empty
    /// parameter list. ComVisible(false) keeps the delegate itself out of anything exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler();
    
    /// <summary>
    /// This callback interface repeats the two parameterless callbacks of
    /// IMonochromatorAlignmentOffsetEvents in the same first two slots. It then adds two callbacks
    /// that each carry one double.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("71C3C847-D1FE-4DB4-952F-B42C663C0037")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorAlignmentShiftOffsetEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AlignedChanged();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void UserChanged();
        
        /// <summary>
        /// The compensation value arrives by value, marked input-only, so nothing a handler does to
        /// it is passed back to the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FocusShiftCompensationChanged([In()] double compensation);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StigmatorShiftCompensationChanged([In()] double compensation);
    }
    
    /// <summary>
    /// The four delegates below appear in a different order from the interface methods. That is
    /// harmless because delegates have no slots; only the interface order binds to native code.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler([In()] double compensation);
    
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler([In()] double compensation);
    
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler();
    
    /// <summary>
    /// Save, StartSlitWobbler and StopSlitWobbler take slots 3 to 5, and the ShiftX, ShiftY and
    /// Focus getters take slots 6 to 8. ShiftX and ShiftY return the shift-offset type, while Focus
    /// returns the plain offset type.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("BF0A00AA-BE29-446F-9052-032DD2540FA0")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorAlignments
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Save();
        
        /// <summary>
        /// Starting and stopping are separate void calls with no return value, so a caller cannot
        /// learn the wobbler's state from these calls. The callback below is the only place here
        /// that carries an enSlitWobblerState.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StartSlitWobbler();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StopSlitWobbler();
    
        /// <summary>
        /// Each getter returns a COM interface pointer that the runtime wraps; the returned objects
        /// are separate COM objects with their own lifetimes.
        /// </summary>
        coMonochromatorAlignmentShiftOffset ShiftX { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        coMonochromatorAlignmentShiftOffset ShiftY { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        coMonochromatorAlignmentOffset Focus { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
    }
    
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("094E64BA-0921-4D18-915D-407F3C31B60E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorAlignmentsEvents
    {
        
        /// <summary>
        /// The single argument keeps its interface-definition parameter name. Handlers bind by type
        /// and position, not by that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SlitWobblerStateChanged([In()] [ComAliasName("IomMonochromatorRCW.enSlitWobblerState")] enSlitWobblerState __MIDL__IMonochromatorAlignmentsEvents0000);
    }
    
    /// <summary>
    /// This delegate mirrors SlitWobblerStateChanged's signature, including the alias and the
    /// input-only marking, so a handler receives the same enum value the callback carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler([In()] [ComAliasName("IomMonochromatorRCW.enSlitWobblerState")] enSlitWobblerState __MIDL__IMonochromatorAlignmentsEvents0000);
    
    /// <summary>
    /// Values cross COM as plain integers, so each member's number is fixed by the component. Off
    /// is 0, so a default-initialized variable reads as Off. On is 1, and any other integer
    /// received still converts, but matches neither name.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomMonochromator_0001_0081_0001
    {
        
        enSlitWobblerState_Off = 0,
        
        enSlitWobblerState_On = 1,
    }
    
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("D3A6EB91-A6DB-4ABA-8EA4-C3DAD70E98AB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorEvents
    {
        
        /// <summary>
        /// The new state arrives as an integer cast to the enum. A handler can receive numbers
        /// beyond 12, because C# does not restrict enum values to the named members.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged([In()] [ComAliasName("IomMonochromatorRCW.enMonochromatorState")] enMonochromatorState __MIDL__IMonochromatorEvents0000);
    }
    
    [ComVisible(false)]
    public delegate void IMonochromatorEvents_StateChangedEventHandler([In()] [ComAliasName("IomMonochromatorRCW.enMonochromatorState")] enMonochromatorState __MIDL__IMonochromatorEvents0000);
    
    /// <summary>
    /// The values run contiguously from 0 to 12. Unknown is 0, so a defaulted or never-set variable
    /// reads as Unknown rather than Off. Renumbering or reordering any member would make every
    /// value received from the component map to the wrong name; for example, 3 would stop meaning
    /// Active.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomMonochromator_0001_0090_0001
    {
        
        enMonochromatorState_Unknown = 0,
        
        enMonochromatorState_Off = 1,
        
        enMonochromatorState_Inactive = 2,
        
        enMonochromatorState_Active = 3,
        
        enMonochromatorState_Degaussing = 4,
        
        enMonochromatorState_SmartDegaussing = 5,
        
        enMonochromatorState_Normalizing = 6,
        
        enMonochromatorState_PotentialRamping = 7,
        
        enMonochromatorState_ExcitationRamping = 8,
        
        enMonochromatorState_Scanning = 9,
        
        enMonochromatorState_AlignmentsSaving = 10,
        
        enMonochromatorState_Aligning = 11,
        
        enMonochromatorState_Busy = 12,
    }
    
    /// <summary>
    /// This interface has a single method in slot 3. Everything else about excitation reaches the
    /// caller only through IMonochromatorExcitationEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [Guid("5EB6ECDB-717F-484D-BF89-71AAD0F900DE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorExcitation
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitRampingCompleted();
    }
    
    /// <summary>
    /// These four callbacks each pass one double. The sink's slots are ActualChanged 3,
    /// MaximumChanged 4, SetpointChanged 5 and RampingStepChanged 6, and a sink must keep this
    /// order.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("4342F992-8C81-4CB0-BB8A-D9B00A798AF3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorExcitationEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActualChanged([In()] double __MIDL__IMonochromatorExcitationEvents0000);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MaximumChanged([In()] double __MIDL__IMonochromatorExcitationEvents0001);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetpointChanged([In()] double __MIDL__IMonochromatorExcitationEvents0002);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RampingStepChanged([In()] double __MIDL__IMonochromatorExcitationEvents0003);
    }
    
    /// <summary>
    /// This delegate and the ones below reuse the interface's parameter names and input-only
    /// marking. Their alphabetical order has no effect on binding.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMonochromatorExcitationEvents_ActualChangedEventHandler([In()] double __MIDL__IMonochromatorExcitationEvents0000);
    
    [ComVisible(false)]
    public delegate void IMonochromatorExcitationEvents_MaximumChangedEventHandler([In()] double __MIDL__IMonochromatorExcitationEvents0001);
    
    [ComVisible(false)]
    public delegate void IMonochromatorExcitationEvents_RampingStepChangedEventHandler([In()] double __MIDL__IMonochromatorExcitationEvents0003);
    
    [ComVisible(false)]
    public delegate void IMonochromatorExcitationEvents_SetpointChangedEventHandler([In()] double __MIDL__IMonochromatorExcitationEvents0002);
    
    /// <summary>
    /// There are five callbacks: the first passes a double named aCurrent and the other four pass a
    /// double named aVoltage. Their slots run from 3 to 7 in the order declared.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("B68D843D-27A2-4E2C-8EEB-C11B61B44596")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorOutputsEvents
    {
        
        /// <summary>
        /// The value is only reported, never returned to the component, because the parameter is
        /// input-only.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CoilCurrentChanged([In()] double aCurrent);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MainDeflectionChanged([In()] double aVoltage);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DeflectionYChanged([In()] double aVoltage);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StigmatorXChanged([In()] double aVoltage);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StigmatorYChanged([In()] double aVoltage);
    }
    
    [ComVisible(false)]
    public delegate void IMonochromatorOutputsEvents_CoilCurrentChangedEventHandler([In()] double aCurrent);
    
    [ComVisible(false)]
    public delegate void IMonochromatorOutputsEvents_DeflectionYChangedEventHandler([In()] double aVoltage);
    
    [ComVisible(false)]
    public delegate void IMonochromatorOutputsEvents_MainDeflectionChangedEventHandler([In()] double aVoltage);
    
    [ComVisible(false)]
    public delegate void IMonochromatorOutputsEvents_StigmatorXChangedEventHandler([In()] double aVoltage);
    
    [ComVisible(false)]
    public delegate void IMonochromatorOutputsEvents_StigmatorYChangedEventHandler([In()] double aVoltage);
    
    /// <summary>
    /// GetOffsetRange takes slot 3 and WaitRampingCompleted slot 4; swapping them would send a wait
    /// request where a range query is expected.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("F547864E-35A2-4C90-9147-60D42F096AC6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorPotential
    {
        
        /// <summary>
        /// The range comes back through two out doubles rather than a return value. The component
        /// writes both, and they are copied into the caller's variables when the call returns. A
        /// failing HRESULT is thrown before the caller can read either one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetOffsetRange(out double pMin, out double pMax);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void WaitRampingCompleted();
    }
    
    /// <summary>
    /// This callback interface matches IMonochromatorExcitationEvents for its first three slots,
    /// then puts OffsetChanged in slot 6 and RampingStepChanged in slot 7. The two sink types are
    /// therefore not interchangeable.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("A4F599C8-57A3-457B-8506-75339E9C8664")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorPotentialEvents
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActualChanged([In()] double __MIDL__IMonochromatorPotentialEvents0000);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MaximumChanged([In()] double __MIDL__IMonochromatorPotentialEvents0001);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetpointChanged([In()] double __MIDL__IMonochromatorPotentialEvents0002);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OffsetChanged([In()] double __MIDL__IMonochromatorPotentialEvents0003);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RampingStepChanged([In()] double __MIDL__IMonochromatorPotentialEvents0004);
    }
    
    [ComVisible(false)]
    public delegate void IMonochromatorPotentialEvents_ActualChangedEventHandler([In()] double __MIDL__IMonochromatorPotentialEvents0000);
    
    [ComVisible(false)]
    public delegate void IMonochromatorPotentialEvents_MaximumChangedEventHandler([In()] double __MIDL__IMonochromatorPotentialEvents0001);
    
    [ComVisible(false)]
    public delegate void IMonochromatorPotentialEvents_OffsetChangedEventHandler([In()] double __MIDL__IMonochromatorPotentialEvents0003);
    
    [ComVisible(false)]
    public delegate void IMonochromatorPotentialEvents_RampingStepChangedEventHandler([In()] double __MIDL__IMonochromatorPotentialEvents0004);
    
    [ComVisible(false)]
    public delegate void IMonochromatorPotentialEvents_SetpointChangedEventHandler([In()] double __MIDL__IMonochromatorPotentialEvents0002);
    
    /// <summary>
    /// Two parameterless clear calls in slots 3 and 4. They take no argument, so each one clears
    /// its whole correction in a single call.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("4922AE8D-DBAE-4040-AC64-F7616B6F508F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorShiftlessCorrectionSettings
    {
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearStigmatorCorrection();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearFocusCorrection();
    }
    
    /// <summary>
    /// Each callback passes two doubles, the X and Y factor, in that argument order. A handler that
    /// swaps them would read X as Y.
    /// </summary>
    [TypeLibType(((TypeLibTypeFlags)((TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible))))]
    [Guid("6018AE48-FDC9-4E42-ADFD-E53B8350277A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IMonochromatorShiftlessCorrectionSettingsEvents
    {
        
        /// <summary>
        /// The three callbacks share one signature, so their slot position (3, 4, 5) is the only
        /// thing that tells stigmator X, stigmator Y and focus changes apart at the native level.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CorrectionFactorStigmatorXChanged([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CorrectionFactorStigmatorYChanged([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CorrectionFactorFocusChanged([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
    }
    
    /// <summary>
    /// These three delegates share one signature, so any one handler method can be attached to all
    /// three events. Only the event it is attached to tells which correction changed.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
    
    [ComVisible(false)]
    public delegate void IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
    
    [ComVisible(false)]
    public delegate void IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler([In()] double aCorrectionFactorShiftX, [In()] double aCorrectionFactorShiftY);
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F9F7CBA7-C2C9-4BA8-B3DB-0354C4235FF8")]
    [ComSourceInterfaces("IomMonochromatorRCW.ILowEnergySpreadEvents\0\0")]
    [ComImport()]
    public partial class coLowEnergySpreadClass : ILowEnergySpread, coLowEnergySpread, ILowEnergySpreadEvents_Event, ILowEnergySpread2
    {
        
        /// <summary>
        /// Because the class is ComImport with ClassInterface None, constructing it asks COM for
        /// the object registered under the class Guid, and every call goes through one of the
        /// listed interfaces. By the C# interface-mapping rules, these public virtual members
        /// implement any listed interface member with the same signature that is not implemented
        /// explicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartActivating();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitForActivated();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartDeactivating();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitForDeactivated();
        
        /// <summary>
        /// ILowEnergySpread2 receives its own explicit members. A call through an ILowEnergySpread2
        /// reference therefore uses that interface's slots, while calling the public methods on a
        /// class reference uses the other interface, and the two routes may reach different native
        /// functions.
        /// </summary>
        extern enLowEnergySpreadState ILowEnergySpread2.State
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// This explicit member is reachable only through an ILowEnergySpread2 reference and does
        /// not forward to the public StartActivating above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILowEnergySpread2.StartActivating();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILowEnergySpread2.WaitForActivated();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILowEnergySpread2.StartDeactivating();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void ILowEnergySpread2.WaitForDeactivated();
        
        /// <summary>
        /// IsAvailable is the only member of this class that returns a value. A failing HRESULT
        /// still raises an exception instead of yielding false, so callers checking availability
        /// should expect both outcomes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAvailable();
    }
    
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0C7A2B7D-C696-46FC-A3B9-D9F98F8096EC")]
    [ComSourceInterfaces("IomMonochromatorRCW.IMonochromatorAlignmentsEvents\0\0")]
    [ComImport()]
    public partial class coMonochromatorAlignmentsClass : IMonochromatorAlignments, coMonochromatorAlignments, IMonochromatorAlignmentsEvents_Event
    {
        
        /// <summary>
        /// The ComSourceInterfaces string names IMonochromatorAlignmentsEvents as the source
        /// interface, with a double null ending the list. The runtime uses it to connect handlers
        /// added through IMonochromatorAlignmentsEvents_Event to the object's callbacks. The three
        /// methods here implement the matching IMonochromatorAlignments members and go through its
        /// slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// Starting the wobbler returns nothing. Any change in its state is reported through
        /// SlitWobblerStateChanged on a connected handler, not through this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartSlitWobbler();
        
        /// <summary>
        /// Stop mirrors Start. Calling either one twice is decided by the component, since the
        /// managed side only forwards the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopSlitWobbler();
    }
}
