/*
 * Declares managed views of COM interfaces, each identified by its GUID, for a vacuum system and
 * its chambers, gauges, dewars and holder insertion cycles. It also declares callback interfaces
 * and delegate types for their events. Nothing here has an implementation. Because every interface
 * is ComImport and IUnknown-based, casting a COM object to one of them issues a QueryInterface for
 * its GUID, and calls go through vtable slots in declaration order. The delegates copy the
 * callback parameter lists, including the uint pump time of the second holder insertion event
 * interface versus int in the first, and are hidden from COM. Warning 1591 for missing XML
 * documentation is off until the matching restore.
 */
#pragma warning disable 1591

namespace RenleFen
{
    using System;
    
    
    /// <summary>
    ///Schnittstelle IGaugeTest
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("CF3583FE-F39B-46A6-8D03-CDA0DBCAE776")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IGaugeTest
    {
        
        /// <summary>
        ///Die Methode SetPressure.
        ///</summary>
        void SetPressure(double val);
    }
    
    /// <summary>
    ///Schnittstelle IHolderInsertionCycle2Events
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("36E60E96-ADC6-4DD4-91FB-34F2D31A65A3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IHolderInsertionCycle2Events
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enHolderInsertionState")] enHolderInsertionState State);

        /// <summary>
        /// RemainingChanged event
        /// </summary>
        void RemainingPumpTimeChanged(uint timeInSeconds);

        /// <summary>
        /// Insertion type changed event
        /// </summary>
        void InsertionTypeChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enHolderInsertionType")] enHolderInsertionType type);
    }

    /// <summary>
    ///Schnittstelle ILevelDewar
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("E4D16768-AEE1-49F2-8963-AD16ABB887F3")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ILevelDewar : IDewar
    {
        
        /// <summary>
        ///Die Methode GetSensorType.
        ///</summary>
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enDewarSensorType")]
        enDewarSensorType GetSensorType();

        /// <summary>
        ///Die Methode GetRefrigerantLevelStatus.
        ///</summary>
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enDewarLevelStatus")]
        enDewarLevelStatus GetRefrigerantLevelStatus();

        /// <summary>
        /// Calls to GetType made through an ILevelDewar reference bind to this member rather than
        /// to object.GetType, and they return an enDewarId. Code that needs the runtime System.Type
        /// of the wrapper must first convert the reference to object. Because the interface is
        /// ComImport and IUnknown-based, its slots follow the members inherited from IDewar and
        /// then the order declared here. Moving this method, or inserting one above it, shifts
        /// every later slot, so calls land on the wrong native function with no compile error.
        /// </summary>
        [return: System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enDewarId")]
        enDewarId GetType();

        /// <summary>
        ///Die Methode GetRefrigerantLevel.
        ///</summary>
        double GetRefrigerantLevel();

        /// <summary>
        ///Die Methode GetRemainingTime.
        ///</summary>
        double GetRemainingTime();

    }

    /// <summary>
    ///Schnittstelle IVacuum
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("95554AC7-FDD8-46FB-BC9C-3ADCF1C4AB57")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuum
    {

        /// <summary>
        ///Die Methode Evacuate.
        ///</summary>
        void Evacuate();

        /// <summary>
        ///Die Methode Off.
        ///</summary>
        void Off();

        /// <summary>
        ///Die Methode OpenColumnValves.
        ///</summary>
        void OpenColumnValves();

        /// <summary>
        ///Die Methode CloseColumnValves.
        ///</summary>
        void CloseColumnValves();

        /// <summary>
        ///Die Methode BufferCycle.
        ///</summary>
        void BufferCycle();

        /// <summary>
        ///Die Methode StartAirlockTMP.
        ///</summary>
        void StartAirlockTMP();

        /// <summary>
        ///Die Methode StopAirlockTMP.
        ///</summary>
        void StopAirlockTMP();        
    }
    
    /// <summary>
    ///Schnittstelle IVacuum2
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("4CB8FC50-BA4C-4A60-BDD4-3E1D8E57D103")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuum2
    {
        
        /// <summary>
        ///Die Methode Evacuate.
        ///</summary>
        void Evacuate();
        
        /// <summary>
        ///Die Methode OpenColumnValves.
        ///</summary>
        void OpenColumnValves();
        
        /// <summary>
        ///Die Methode CloseColumnValves.
        ///</summary>
        void CloseColumnValves();
    
        /// <summary>
        /// Each property getter takes one vtable slot after the three methods above, in declaration
        /// order. Counting this interface's own slots after IUnknown's three, State is the fourth
        /// and ColdTrapDewar the tenth. Reordering these lines or adding a setter changes the slot
        /// numbers the native object expects. The state arrives as the enum's underlying integer
        /// and is cast to enVacuumState without any range check. A value the enum does not name
        /// therefore still arrives as a plain number, which a switch must handle in its default
        /// branch.
        /// </summary>
        enVacuumState State { get; }
        /// <summary>
        /// The returned interface pointer is wrapped as coHolderInsertionCycle. Because the runtime
        /// caches one wrapper per COM identity, repeated reads yield the same wrapper whenever the
        /// native side hands back the same object. A null pointer from the native side arrives as
        /// null, so check the result before calling through it or attaching handlers. The holder
        /// insertion event delegates below carry enHolderInsertionState, enHolderInsertionType and
        /// a pump time in seconds.
        /// </summary>
        coHolderInsertionCycle HolderInsertionCycle { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// The value is returned as a bare IUnknown, so the caller receives an untyped object and
        /// must cast it to a ComImport interface that the native object supports. That cast
        /// performs a QueryInterface for the interface's GUID and throws InvalidCastException when
        /// the object does not answer it. Using the as operator yields null instead. In IVacuum,
        /// BufferCycle is a void method. Here it is a read-only property that hands out an object,
        /// and the two interfaces have different GUIDs, so a reference of one type cannot reach the
        /// other member.
        /// </summary>
        object BufferCycle { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }
        /// <summary>
        /// The property uses the same enum type as the argument of ColumnValvesStateChanged in
        /// IVacuum2Events and IVacuumEvents, so a polled value can be compared directly with a
        /// reported one. OpenColumnValves and CloseColumnValves return void. Within this interface,
        /// reading this property is therefore the only way to see the valve state after issuing
        /// either call.
        /// </summary>
        enColumnValvesState ColumnValvesState { get; }
        /// <summary>
        /// The interface pointer is wrapped directly as IGaugeCollection, so no cast is needed
        /// before using the collection. Gauge state and pressure events in this namespace use
        /// enGaugeState and double, matching IGaugeEvents_StateChangedEventHandler and
        /// IGaugeEvents_PressureChangedEventHandler. IGaugeTest.SetPressure takes the same double
        /// type, so a value set there and a value reported by a pressure event share one unit of
        /// representation.
        /// </summary>
        IGaugeCollection Gauges { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// The marshaler copies the SAFEARRAY of IUnknown pointers into a new managed object[]
        /// whose length comes from the array's bounds. Three chambers yield Length 3, and an empty
        /// array yields Length 0. Changing elements of the managed array does not alter the native
        /// collection, and each read builds a fresh array. Every element is an untyped COM object.
        /// Casting it to a chamber interface such as IVacuumChamber queries for that GUID and
        /// throws InvalidCastException if the element does not support it.
        /// </summary>
        object[] ChamberCollection { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_UNKNOWN)] get; }
        /// <summary>
        /// Like BufferCycle, the cold trap dewar is handed out untyped. A caller wanting level
        /// readings casts it to ILevelDewar, which succeeds only when the object answers
        /// QueryInterface for that GUID and otherwise throws InvalidCastException. This is the last
        /// getter of the interface. New members placed after it keep every existing slot number
        /// unchanged, while members inserted earlier shift the slots.
        /// </summary>
        object ColdTrapDewar { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] get; }
    }
    
    /// <summary>
    ///Schnittstelle IVacuum2Events
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("BDDC983D-3664-4AF8-8AD9-810DEE7F0AEE")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuum2Events
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumState")] enVacuumState val);
        
        /// <summary>
        ///Die Methode ColumnValvesStateChanged.
        ///</summary>
        void ColumnValvesStateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enColumnValvesState")] enColumnValvesState val);
        
        /// <summary>
        ///Die Methode VacuumErrorOccurred.
        ///</summary>
        void VacuumErrorOccurred([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumErrorType")] enVacuumErrorType errorType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);
    }
    
    /// <summary>
    ///Schnittstelle IVacuum3
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("B3C73F20-6C5B-4D27-B9A8-BDF31321F8E2")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuum3
    {
        
        /// <summary>
        ///Die Methode Evacuate.
        ///</summary>
        void Evacuate();
        
        /// <summary>
        ///Die Methode OpenColumnValves.
        ///</summary>
        void OpenColumnValves();
        
        /// <summary>
        ///Die Methode CloseColumnValves.
        ///</summary>
        void CloseColumnValves();
    }
    
    /// <summary>
    ///Schnittstelle IVacuumActionObserverTest
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("1EF1AD15-A810-49AF-8F8D-A2F5566C74E9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumActionObserverTest
    {
        
        /// <summary>
        ///Die Methode OnStartAction.
        ///</summary>
        void OnStartAction([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumActionResultTest")] out enVacuumActionResultTest result);
    }
    
    /// <summary>
    ///Schnittstelle IVacuumChamber
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("D74A882C-D6AA-44E3-8FAF-A33F6828001A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumChamber
    {
        
        /// <summary>
        ///Die Methode Evacuate.
        ///</summary>
        void Evacuate();
        
        /// <summary>
        ///Die Methode Vent.
        ///</summary>
        void Vent();
        
        /// <summary>
        ///Die Methode MeasurePressure.
        ///</summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PressureMeasurementResult MeasurePressure();
    
        /// <summary>
        /// The native side returns a BSTR, which the marshaler converts into a managed string and
        /// then frees, so the caller holds only the string. A null BSTR arrives as null. Name and
        /// State follow Evacuate, Vent and MeasurePressure, making their getters the fourth and
        /// fifth of the interface's own slots. IVacuumChamber2 has neither property, and its
        /// MeasurePressure returns an untyped object instead of PressureMeasurementResult. Code
        /// moving between the two interfaces must cast that result itself.
        /// </summary>
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// The value uses the same enVacuumChamberState type as StateChanged in
        /// IVacuumChamberEvents and IVacuumChamber2Events, and their delegate types. A polled state
        /// can therefore be compared with a reported one without conversion. Evacuate and Vent
        /// return void, so the outcome of either call is seen only by reading this property or by
        /// receiving those events. Values outside the named enum members arrive unchecked as plain
        /// numbers.
        /// </summary>
        enVacuumChamberState State { get; }
    }
    
    /// <summary>
    ///Schnittstelle IVacuumChamber2
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("AAFA8182-E55C-48F8-9850-B0B822F992F7")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumChamber2
    {
        
        /// <summary>
        ///Die Methode Evacuate.
        ///</summary>
        void Evacuate();
        
        /// <summary>
        ///Die Methode Vent.
        ///</summary>
        void Vent();
        
        /// <summary>
        ///Die Methode MeasurePressure.
        ///</summary>
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        object MeasurePressure();
    }
    
    /// <summary>
    ///Schnittstelle IVacuumChamber2Events
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("FE2AED15-7C86-4E47-AAE2-D376EF40846B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumChamber2Events
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumChamberState")] enVacuumChamberState val);
        
        /// <summary>
        ///Die Methode PressureChanged.
        ///</summary>
        void PressureChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object val);
    }
    
    /// <summary>
    ///Schnittstelle IVacuumChamberEvents
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("B547DB64-64A5-4081-B6D7-61A32C1D9C5A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumChamberEvents
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumChamberState")] enVacuumChamberState val);
        
        /// <summary>
        ///Die Methode PressureChanged.
        ///</summary>
        void PressureChanged([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] PressureMeasurementResult val);
    }
    
    /// <summary>
    ///Schnittstelle IVacuumChamberTest
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("5AD8C3B7-3542-4B91-B983-5056D8334ADB")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumChamberTest
    {
        
        /// <summary>
        ///Die Methode RegisterVentActionObserver.
        ///</summary>
        void RegisterVentActionObserver([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IVacuumActionObserverTest p);
        
        /// <summary>
        ///Die Methode UnregisterVentActionObserver.
        ///</summary>
        void UnregisterVentActionObserver([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IVacuumActionObserverTest p);
        
        /// <summary>
        ///Die Methode ContinueVentAction.
        ///</summary>
        void ContinueVentAction([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IVacuumActionObserverTest p);
    }
    

    /// <summary>
    ///Schnittstelle IVacuumCollection
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("DC8426B0-9218-46ED-9D98-AAAA98F3E1EA")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumCollection
    {
        
        /// <summary>
        ///Eigentum Item.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        object this [
        [System.Runtime.InteropServices.InAttribute()]
        uint index] {
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        
        /// <summary>
        ///Eigentum Count.
        ///</summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        uint Count {
            // Count is a uint, so a loop bound written as Count - 1 wraps when the collection is
            // empty. With Count 0, the unchecked result is 4294967295 and such a loop runs far
            // past the end, while in a checked context the subtraction throws OverflowException. A
            // bound written as i < Count runs zero times instead. The indexer carries DispId 0,
            // the default member for late-bound callers, and Count carries DispId 1.
            // GetEnumerator's custom marshaler turns the native IEnumVARIANT into an IEnumerator,
            // so a foreach loop over the collection works.
            get;
        }
        
        /// <summary>
        ///Die Methode EnumVARIANT.
        ///</summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers" +
            ", Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        System.Collections.IEnumerator GetEnumerator();
    }
    
    /// <summary>
    ///Schnittstelle IVacuumEvents
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("9EE9C26F-AF40-4410-9C7F-59F9D8AFAD0A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IVacuumEvents
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumState")] enVacuumState val);
        
        /// <summary>
        ///Die Methode ColumnValvesStateChanged.
        ///</summary>
        void ColumnValvesStateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enColumnValvesState")] enColumnValvesState val);
        
        /// <summary>
        ///Die Methode BufferCycleStateChanged.
        ///</summary>
        void BufferCycleStateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enBufferCycleState")] enBufferCycleState val);
        
        /// <summary>
        ///Die Methode AirlockTMPStateChanged.
        ///</summary>
        void AirlockTMPStateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enAirlockTMPState")] enAirlockTMPState __MIDL__IVacuumEvents0000);
        
        /// <summary>
        ///Die Methode RemainingAirlockPumpTimeChanged.
        ///</summary>
        void RemainingAirlockPumpTimeChanged(int timeRemaining);

        /// <summary>
        ///Die Methode VacuumErrorOccurred.
        ///</summary>
        void VacuumErrorOccurred([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enVacuumErrorType")] enVacuumErrorType errorType, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string errorMessage);

        /// <summary>
        ///Die Methode SupportExtendedHolderInsertionsChanged.
        ///</summary>
        void SupportExtendedHolderInsertionsChanged(bool isSuported);
    }
    
    /// <summary>
    ///Schnittstelle IHolderInsertionCycleEvents
    ///</summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    [System.Runtime.InteropServices.GuidAttribute("52AB921F-2D4D-44E6-9AE6-81DB3434E9A4")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IHolderInsertionCycleEvents
    {
        
        /// <summary>
        ///Die Methode StateChanged.
        ///</summary>
        void StateChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enHolderInsertionState")] enHolderInsertionState State);
        
        /// <summary>
        ///Die Methode RemainingPumpTimeChanged.
        ///</summary>
        void RemainingPumpTimeChanged(int timeInSeconds);

        /// <summary>
        ///Die Methode InsertionTypeChanged.
        ///</summary>
        void InsertionTypeChanged([System.Runtime.InteropServices.ComAliasNameAttribute("RenleFen.enHolderInsertionType")] enHolderInsertionType type);
    }

    /// <summary>
    /// Gauge event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGaugeEvents_StateChangedEventHandler([System.Runtime.InteropServices.In] enGaugeState val);
	
	/// <summary>
	/// Gauge event dispatcher interface
	/// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
	public delegate void IGaugeEvents_PressureChangedEventHandler([System.Runtime.InteropServices.In] double val);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycle2Events_StateChangedEventHandler([System.Runtime.InteropServices.In] enHolderInsertionState State);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler([System.Runtime.InteropServices.In] uint timeInSeconds);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler([System.Runtime.InteropServices.In] enHolderInsertionType type);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycleEvents_StateChangedEventHandler([System.Runtime.InteropServices.In] enHolderInsertionState State);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycleEvents_RemainingPumpTimeChangedEventHandler([System.Runtime.InteropServices.In] int timeInSeconds);

    /// <summary>
    /// IHolderInsertionCycle event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IHolderInsertionCycleEvents_InsertionTypeChangedEventHandler([System.Runtime.InteropServices.In] enHolderInsertionType type);
    
    /// <summary>
    /// Vacuum chamber event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumChamberEvents_StateChangedEventHandler([System.Runtime.InteropServices.In] enVacuumChamberState val);
    
    /// <summary>
    /// Vacuum chamber event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumChamberEvents_PressureChangedEventHandler([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PressureMeasurementResult val);
    
    /// <summary>
    /// Vacuum chamber event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumChamber2Events_StateChangedEventHandler([System.Runtime.InteropServices.In] enVacuumChamberState val);

    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuum2Events_StateChangedEventHandler([System.Runtime.InteropServices.In] enVacuumState val);
    
    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuum2Events_ColumnValvesStateChangedEventHandler([System.Runtime.InteropServices.In] enColumnValvesState val);
    
    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_StateChangedEventHandler([System.Runtime.InteropServices.In] enVacuumState val);
    
    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_ColumnValvesStateChangedEventHandler([System.Runtime.InteropServices.In] enColumnValvesState val);
    
    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_BufferCycleStateChangedEventHandler([System.Runtime.InteropServices.In] enBufferCycleState val);
    
    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_AirlockTMPStateChangedEventHandler([System.Runtime.InteropServices.In] enAirlockTMPState __MIDL__IVacuumEvents0000);

    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_RemainingAirlockPumpTimeChangedEventHandler([System.Runtime.InteropServices.In] int timeRemaining);

    /// <summary>
    /// Vacuum event dispatcher interface
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IVacuumEvents_SupportExtendedHolderInsertionsChangedEventHandler([System.Runtime.InteropServices.In] bool isSuported);

    
}
#pragma warning restore 1591
