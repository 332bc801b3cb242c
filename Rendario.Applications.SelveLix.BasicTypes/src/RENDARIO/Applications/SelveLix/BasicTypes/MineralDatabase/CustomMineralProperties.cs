using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// A class that stores additional name/value pairs about this specific compositional range
    /// </summary>
    public class CustomMineralProperty
    {
        /// <summary>
        /// Instanciates a new instance of this class
        /// </summary>
        /// <param name="name">The human friendly name for the property</param>
        /// <param name="propertyDataType">Does the property contain a boolean, double, or a string?</param>
        /// <param name="unit">The unit of the property</param>
        public CustomMineralProperty(string name, TypeEnum propertyDataType, string unit)
        {
            Name = name;
            PropertyDataType = propertyDataType;
            Unit = unit;
        }

        /// <summary>
        /// The custom name of the property
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The data type of the property
        /// </summary>
        public TypeEnum PropertyDataType { get; set; }

        /// <summary>
        /// The unit of the property
        /// </summary>
        public string Unit { get; set; }
    }

    public class CustomNumericMineralProperty : CustomMineralProperty
    {
        /// <summary>
        /// Value may be null to mean the property has no value.
        /// </summary>
        public CustomNumericMineralProperty(string name, double? value, string unit) : base(name, TypeEnum.Numeric, unit)
        {
            Value = value;
            // Unit is already set by the base constructor; this assignment stores the same value
            // again.
            Unit = unit;
        }
        public double? Value { get; set; }
    }

    public class CustomBooleanMineralProperty : CustomMineralProperty
    {
        public CustomBooleanMineralProperty(string name, bool? value, string unit) : base(name, TypeEnum.Bool, unit)
        {
            Value = value;
            Unit = unit;
        }

        public bool? Value { get; set; }
    }

    /// <summary>
    /// Represents a specific instance of 'Density'
    /// </summary>
    public class DensityMineralProperty : CustomNumericMineralProperty
    {
        /// <summary>
        /// Every density property shares this name and unit, so the name alone identifies it in a
        /// name-keyed property collection.
        /// </summary>
        public static readonly string DensityUnits = "g/cm^3";
        public static readonly string PropertyDescriptor = "Density";

        public DensityMineralProperty(double density) : base(PropertyDescriptor, density, DensityUnits)
        {
        }
    }

}
