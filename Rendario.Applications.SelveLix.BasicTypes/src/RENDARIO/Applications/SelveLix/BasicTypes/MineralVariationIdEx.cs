using System;
using System.ComponentModel;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    //=======================================================================================
    /// <summary>
    /// MineralVariationId describes the different variations that define what a specific mineral
    /// can look like in a map. 
    /// The MiVaId class is abstract. Derived classes allow for different semantics of a MiVaId.
    /// The main reason for deriving further Id classes is that correspondent items in the system extend 
    /// a MineralVariation without actually defining, an according type of variation.
    /// Here an example for allowing for different semantics of Mineral Variations:
    ///  When a mineral variation contains not enough elements to calculate a valid analysis sum,
    //     then it´s not reasonable to accept a mineral feature with this variation.
    /// On the other hand when we define a MineralVariation with substituted elements 
    ///  (e.g. consisting of 2 or 3 elements  as experimental settings (e.g. at Metals) this variation will
    /// obviously not generate a valid analysis sum, but it should be accepted as mineral feature.
    /// MineralVariationId is declared abstract to force users to "select" a derived MiVaId class with the desired semantics. 
    /// (instead of simply using the defaults of this class)
    /// The abstraction avoids "overloading" the semantic of this class for multiple purposes when needed (see above). 
    /// It also allows for an easy extension of the semantical aspects of MineralVariationIds to be extened in the future.
    /// MineralVariations with substituted elements are currently implemented as a 'new' MineralVariation. 
    /// In the future also MineralVariations with substituted elements may be implemented to hold 
    /// a reference to their parent MineralVariation, that would form the base of the substitution.
    /// </summary>
    //---------------------------------------------------------------------------------------
    [TypeConverter(typeof(MineralVariationIdTypeConverter))]
    public abstract class MineralVariationId
    {
        //===================================================================================
        #region static properties
        //-----------------------------------------------------------------------------------        
        private readonly static MineralVariationId UnclassifiedInstance = CreateAnonymous();
        /// <summary>
        /// Unclassified and Unmeasured are two separate anonymous ids, each with its own random
        /// Guid, so they never compare equal to each other or to any later id.
        /// </summary>
        private readonly static MineralVariationId UnmeasuredInstance = CreateAnonymous();
        #endregion
        //===================================================================================

        private readonly Guid _guid;
        /// <summary>
        /// May be null. It only feeds the readable and unique strings and plays no part in
        /// identity.
        /// </summary>
        private readonly string _debugDescription;

        //===================================================================================
        #region Instantiation
        //-----------------------------------------------------------------------------------
        protected MineralVariationId() : this(null) { }

        protected MineralVariationId(string debugDescription)
        {
            // Each construction without a Guid yields a fresh random id. Two objects built with
            // the same description are still distinct ids.
            _guid = Guid.NewGuid();
            _debugDescription = debugDescription;
        }

        /// <summary>
        /// Use this overload to rebuild an id from a stored Guid. The Guid is taken as given, and
        /// an empty Guid is not rejected.
        /// </summary>
        protected MineralVariationId(string debugDescription, Guid guid)
        {
            _debugDescription = debugDescription;
            _guid = guid;
        }
        #endregion Instantiation
        //===================================================================================

        public static MineralVariationId CreateAnonymous()
        {
            return CreateAnonymous(null);
        }
        public static MineralVariationId CreateAnonymous(string debugDescription)
        {
            // Anonymous ids always use the standard semantics. Callers who need substitution
            // semantics must construct MineralVariationIdWithSubstitution directly.
            return new MineralVariationIdStandard(debugDescription);
        }

        public static MineralVariationId Unclassified => UnclassifiedInstance;
        public static MineralVariationId Unmeasured => UnmeasuredInstance;

        public Guid AsGuid => _guid;

        /// <summary>
        /// The string includes the debug description and the concrete type name. The same Guid
        /// under a different description or subclass therefore gives a different string. With a
        /// null description the string starts with "-".
        /// </summary>
        public string AsUniqueString => $"{_debugDescription}-{GetType().Name}-{_guid.ToString()}";

        public override string ToString()
        {
            return AsUniqueString;
        }
        public string AsReadableString()
        {
            // Returns null when no description was given.
            return _debugDescription;
        }
    }
    //=======================================================================================
    // 
    /// <summary>
    /// Default Impelementation of MineralVariationId
    /// </summary>
    //---------------------------------------------------------------------------------------
    public class MineralVariationIdStandard : MineralVariationId
    {
        public MineralVariationIdStandard() : this(null) { }
        public MineralVariationIdStandard(string debugDescription) : base(debugDescription) { }
        public MineralVariationIdStandard(string debugDescription, Guid guid) : base(debugDescription, guid) { }
    }
    //=======================================================================================
    // 
    /// <summary>
    /// Mineral variation id, which represents a variation
    /// with substituted elements; i.e. when a variation contains only two or three elements
    ///  (as experimental settings at metals), this variation will
    ///  obviously not generate a valid analysis sum, but it should be accepted as mineral feature. 
    ///  => i.e. mineral feature with variation with not enough elements should not be accepted. 
    /// </summary>
    //---------------------------------------------------------------------------------------
    public class MineralVariationIdWithSubstitution : MineralVariationId
    {
        public MineralVariationIdWithSubstitution() : this(null) { }
        public MineralVariationIdWithSubstitution(string debugDescription) : base(debugDescription) { }
        public MineralVariationIdWithSubstitution(string debugDescription, Guid guid) : base(debugDescription, guid) { }
    }
}
