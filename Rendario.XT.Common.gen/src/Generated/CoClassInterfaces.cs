// Coclass interfaces (tlbimp pattern): default interface plus the _Event interface, for each XClass that lists them.
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Because this interface carries ComImport, a Guid and CoClass, `new Action()` compiles to
    /// creating an ActionClass instance and casting it to Action, and casting a COM object to
    /// Action queries it for the given IID. Inside this namespace the name Action means this
    /// interface, not System.Action, because members of the enclosing namespace take precedence
    /// over the `using System` import. A file that imports both namespaces must qualify the name to
    /// avoid an ambiguity.
    /// </summary>
    [ComImport, Guid("A68E17F4-CF3C-4DD1-881C-D54CBB3B1057"), CoClass(typeof(ActionClass))]
    public interface Action : IAction, IActionEvents_Event
    {
    }

    /// <summary>
    /// There is no _Event base here, so a Conditions reference exposes only IConditions members and
    /// offers no event subscription through this type.
    /// </summary>
    [ComImport, Guid("4106CE1A-D248-45FF-9579-D119F3A7E7D4"), CoClass(typeof(ConditionsClass))]
    public interface Conditions : IConditions
    {
    }

    /// <summary>
    /// Deriving from both the default interface and its _Event interface lets one reference call
    /// IControlItemBoolean members and also subscribe, for example `cb.add_OnValueChanged(handler)`
    /// on a ControlItemBoolean variable.
    /// </summary>
    [ComImport, Guid("4AC1530B-8708-4142-A37A-02CE321432D6"), CoClass(typeof(ControlItemBooleanClass))]
    public interface ControlItemBoolean : IControlItemBoolean, IControlItemBooleanEvents_Event
    {
    }

    [ComImport, Guid("B18421C5-2581-4AE3-BE96-FA96D8522CA9"), CoClass(typeof(ControlItemFloatClass))]
    public interface ControlItemFloat : IControlItemFloat, IControlItemFloatEvents_Event
    {
    }

    [ComImport, Guid("AF2BA40F-7376-4531-A131-91BFFD310C4B"), CoClass(typeof(ControlItemFloatPairClass))]
    public interface ControlItemFloatPair : IControlItemFloatPair, IControlItemFloatPairEvents_Event
    {
    }

    /// <summary>
    /// ControlItemFloatPairEx reuses the event interface of ControlItemFloatPair, so both have the
    /// same event members and the same handler delegate types.
    /// </summary>
    [ComImport, Guid("0A312298-CCB1-4CE4-9D2D-1DC116C12F76"), CoClass(typeof(ControlItemFloatPairExClass))]
    public interface ControlItemFloatPairEx : IControlItemFloatPairEx, IControlItemFloatPairEvents_Event
    {
    }

    /// <summary>
    /// The event base of ControlItemInteger declares real C# events, so subscribers to this type
    /// use += and -= rather than calling add_ and remove_ methods.
    /// </summary>
    [ComImport, Guid("99F1102E-1C78-48DA-90A7-E3EF5EEC1697"), CoClass(typeof(ControlItemIntegerClass))]
    public interface ControlItemInteger : IControlItemInteger, IControlItemIntegerEvents_Event
    {
    }

    [ComImport, Guid("B38B95E2-A4D2-4051-BCC0-2C8DC485F1A7"), CoClass(typeof(HintClass))]
    public interface Hint : IHint, IHintEvents_Event
    {
    }

    [ComImport, Guid("086F7160-E96A-42D3-B659-8CB51D74739D"), CoClass(typeof(InterfaceListClass))]
    public interface InterfaceList : IInterfaceList, IInterfaceListEvents_Event
    {
    }

    [ComImport, Guid("7C7DC474-E544-47E4-AD19-93A1DB0C8F9C"), CoClass(typeof(MultiHintClass))]
    public interface MultiHint : IMultiHint, IMultiHintEvents_Event
    {
    }

    [CoClass(typeof(ParameterBooleanClass))]
    public interface ParameterBoolean : IParameterBoolean, IParameterBooleanEvents_Event
    {
    }

    [ComImport, Guid("A2F46C77-FFC4-40D4-9157-052787C1C450"), CoClass(typeof(ParameterFloatClass))]
    public interface ParameterFloat : IParameterFloat, IParameterFloatEvents_Event
    {
    }

    [ComImport, Guid("F0D09AEC-FBD2-49EE-B2F7-8428CA2DB2A0"), CoClass(typeof(ParameterFloatPairClass))]
    public interface ParameterFloatPair : IParameterFloatPair, IParameterFloatPairEvents_Event
    {
    }

    [ComImport, Guid("7260C678-814B-42BB-86A1-077F03093C0D"), CoClass(typeof(ParameterIntegerClass))]
    public interface ParameterInteger : IParameterInteger, IParameterIntegerEvents_Event
    {
    }

    [CoClass(typeof(ParameterStringClass))]
    public interface ParameterString : IParameterString, IParameterStringEvents_Event
    {
    }

    /// <summary>
    /// Like Conditions, the four table types and the types after them wrap only their default
    /// interface and expose no events.
    /// </summary>
    [ComImport, Guid("6C752583-3036-4425-8799-CDBBBF69C52D"), CoClass(typeof(ParameterTable1D1DClass))]
    public interface ParameterTable1D1D : IParameterTable1D1D
    {
    }

    [ComImport, Guid("0CFFE39D-EE34-49D7-B4A8-5AB480BEA3F2"), CoClass(typeof(ParameterTable1D2DClass))]
    public interface ParameterTable1D2D : IParameterTable1D2D
    {
    }

    [ComImport, Guid("48C91C3A-A11F-4216-A6FA-0D699DC8608C"), CoClass(typeof(ParameterTable2D1DClass))]
    public interface ParameterTable2D1D : IParameterTable2D1D
    {
    }

    [ComImport, Guid("C422386D-F907-4230-B66F-D962E88F18CA"), CoClass(typeof(ParameterTable2D2DClass))]
    public interface ParameterTable2D2D : IParameterTable2D2D
    {
    }

    [ComImport, Guid("AD1114F6-E8E6-4D56-8730-33A536EC574A"), CoClass(typeof(ParametersClass))]
    public interface Parameters : IParameters
    {
    }

    [ComImport, Guid("49BFD8F6-918B-4B43-BF27-4E59C4E2E5A7"), CoClass(typeof(PersistDataClass))]
    public interface PersistData : IPersistData
    {
    }

    [ComImport, Guid("FC7C5998-19E3-412E-A6C1-E7EC680EBD3F"), CoClass(typeof(RendarioCollectionClass))]
    public interface RendarioCollection : IRendarioCollection
    {
    }

    [ComImport, Guid("A00AF8F7-2915-476D-9BD5-EBB9E1A5323E"), CoClass(typeof(RendarioObjectmodelObjectClass))]
    public interface RendarioObjectmodelObject : IRendarioObjectmodelObject
    {
    }
}
