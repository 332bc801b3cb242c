/*
 * Wraps a Guid as an identifier for property descriptors and compares and hashes it by its unique
 * string, the type name plus the guid. The class is sealed, so that string differs only by guid,
 * and two ids are equal exactly when their guids are. Ids come from an IIdSource, from a fresh
 * guid via CreateAnonymous, or as the shared Unclassified instance.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    //=======================================================================================
    // 
    /// <summary>
    /// Id of a PropertyDescriptor
    /// </summary>
    //---------------------------------------------------------------------------------------
    public sealed class PropertyDescriptorId
    {
        #region SubClasses

        /// <summary>
        /// Any type exposing a Guid through this interface can be turned into an id by the public
        /// constructor.
        /// </summary>
        public interface IIdSource
        {
            Guid Guid { get; }
        }
        #endregion
        //===================================================================================
        #region static properties
        private static readonly PropertyDescriptorId UnclassifiedInstance = CreateAnonymous();
        #endregion
        //===================================================================================

        private readonly Guid _guid;

        public PropertyDescriptorId(IIdSource idSource) : this(idSource.Guid) { }

        internal PropertyDescriptorId(System.Guid guid)
        {
            _guid = guid;
        }

        /// <summary>
        /// Created once with a random guid when the type initializes, so within a process it equals
        /// only itself, and its guid differs between runs.
        /// </summary>
        public static PropertyDescriptorId Unclassified => UnclassifiedInstance;

        public static PropertyDescriptorId CreateAnonymous()
        {
            return new PropertyDescriptorId(Guid.NewGuid());
        }

        #region Equality
        /// <summary>
        /// object.Equals gives true for the same reference or two nulls and false when only one
        /// side is null; otherwise it calls the virtual Equals below.
        /// </summary>
        public static bool operator ==(PropertyDescriptorId left, PropertyDescriptorId right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(PropertyDescriptorId left, PropertyDescriptorId right)
        {
            return !Equals(left, right);
        }

       

        private static bool EqualsInternal(PropertyDescriptorId left, PropertyDescriptorId right)
        {
            return left.AsUniqueString == right.AsUniqueString;
        }

        public bool Equals(PropertyDescriptorId right)
        {
            if (right is null)
            {
                return false;
            }
            return ReferenceEquals(this, right) || EqualsInternal(this, right);
        }

        public override bool Equals(object right)
        {
            if (right is null)
            {
                return false;
            } 
            // The type check keeps objects of other types from reaching the cast.
            return ReferenceEquals(this, right) || ((GetType() == right.GetType()) && EqualsInternal(this, (PropertyDescriptorId)right)); 
        } 

        /// <summary>
        /// Built only from AsUniqueString, so equal ids hash alike; the string's hash is combined
        /// with itself as h * 397 ^ h, with wrap-around allowed.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                var hash = AsUniqueString.GetHashCode();
                const int P = 397;
                hash = (hash * P) ^ AsUniqueString.GetHashCode();
                return hash;
            }
        }
        #endregion
        //===================================================================================
        #region string stuff
        public Guid AsGuid => _guid;

        /// <summary>
        /// unique Id as string
        /// </summary>
        public string AsUniqueString => $"{GetType().Name}-{_guid.ToString()}";

        public override string ToString()
        {
            return AsUniqueString;
        }
        #endregion
    }
}
