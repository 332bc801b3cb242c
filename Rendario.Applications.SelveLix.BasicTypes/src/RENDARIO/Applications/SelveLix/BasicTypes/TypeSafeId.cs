using System;

namespace Rendario.Applications.SelveLix.BasicTypes
{

    //=======================================================================================
    // 
    /// <summary>
    /// A strongly typed Guid: 
    /// Type parameter "T" guarantees: Id can only be used
    ///                                as Id of type T (so no mix of different Id types is possible)
    ///                                Id must be used as Id of type T (i.e. Id cannot by cast to (or exchanged with) some Guid unintentionally)
    /// Id-object can only be substituted by a TypeSafeId because it can only be constructed 
    /// from a type that impelments the 'IIdSource' interface 
    /// Important: Type T is only used for strong typing => it does not occupy any memory (or other resource) 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    //---------------------------------------------------------------------------------------
    public sealed class TypeSafeId<T>
    {
        #region Hidden by design
        /// <summary>
        /// The Guid is the only state. T adds typing but no fields.
        /// </summary>
        private readonly Guid _guid;

        public interface IIdSource
        {
            Guid Guid { get; }
        }
        /// <summary>
        /// Only an IIdSource nested in this exact TypeSafeId&lt;T&gt; can build an id. A Guid from
        /// another T's source cannot be passed here. A null idSource throws.
        /// </summary>
        public TypeSafeId(IIdSource idSource) :
          this(idSource.Guid)
        { }
        private TypeSafeId(Guid guid)
        {
            _guid = guid;
        }
      
       
      

        
        public string AsUniqueString
        { 
            get 
            { 
                // GetType().Name of a generic type is "TypeSafeId`1", so the string does not show
                // T.
                return /* TypeName + "-" + GUID  */  String.Format("{0}-{1}", this.GetType().Name, _guid.ToString());
            }
        }
        #endregion Hidden by design

        public Guid AsGuid { get { return _guid; } }

        #region General stuff
         public override string ToString()
        {
            return this.AsUniqueString;
        }

       
        #endregion

        #region Static factory methods
        public static TypeSafeId<T> CreateAnonymous()
        {
            return new TypeSafeId<T>(Guid.NewGuid());
        }
        #endregion Static factory methods

        #region Equality

        public static bool operator ==(TypeSafeId<T> left, TypeSafeId<T> right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(TypeSafeId<T> left, TypeSafeId<T> right)
        {
            return !Equals(left, right);
        }
        private static bool EqualsInternal(TypeSafeId<T> left, TypeSafeId<T> right)
        {
            // Equality compares Guids only. The type check in Equals(object) keeps ids of
            // different T apart.
            return left.AsGuid == right.AsGuid;
        }

        public bool Equals(TypeSafeId<T> right)
        {
            if ((object)right == null)
            {
                return false;
            }
            return ReferenceEquals(this, right) || EqualsInternal(this, right);
        }

        public override bool Equals(object right)
        {
            if ((object)right == null)
            {
                return false;
            } 
            // Distinct closed generic types fail the GetType comparison, so a TypeSafeId<A> never
            // equals a TypeSafeId<B> with the same Guid.
            return ReferenceEquals(this, right) || ((GetType() == right.GetType()) && EqualsInternal(this, (TypeSafeId<T>)right)); 
        } 

        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                var hash = AsGuid.GetHashCode();
                const int P = 397;
                // As in PropertyDescriptorId, mixing the same hash twice is deterministic and
                // keeps the contract with Equals.
                hash = (hash * P) ^ AsGuid.GetHashCode();
                return hash;
            }
        }
        #endregion
    }
}
