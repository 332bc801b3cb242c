using System;

namespace Rendario.Applications.SelveLix.Report.Types
{
    /// <summary>
    /// A strongly typed value requiring an implementation for a type "T" object.
    /// 
    /// The point isn't to require a subclass, but to take advantage of the T reference type for all methods people would 
    /// create to work around extremely limited .NET type system
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <remarks>
    /// This type has two special purpose uses.  The first is for values which always have a known value.  The second is more specific: for values which
    /// can take on any value - an "Anonymous"  type.  
    /// 
    /// </remarks>
    /// <seealso cref="System.IEquatable{Rendario.Applications.SelveLix.Report.Types.StronglyTypedGuid{T}}" />
    public abstract class StronglyTypedGuid<T> : IEquatable<StronglyTypedGuid<T>> where T : StronglyTypedGuid<T>, new()
    {
        /// <summary>
        /// The private setter lets Create assign the value through an object initializer while
        /// callers cannot change it.
        /// </summary>
        public Guid AsGuid { get; private set; }

        public static T CreateAnonymous()
        {
            return Create(Guid.NewGuid());
        }
        /// <summary>
        /// basic constructor for implementations of this "Martian" type
        /// 
        /// It's easy to create invalid types  by using the  default constructor, so we make it protected.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static T Create(Guid id)
        {
            return new T {AsGuid = id};
        }

        /// <summary>
        /// We require a parameter-less constructor, so we make it protected to prevent
        /// troubles we can't anticipate
        /// </summary>
        protected StronglyTypedGuid() { }

        /// <summary>
        /// Two values are equal when their Guids match, whatever their reference.
        /// </summary>
        public bool Equals(StronglyTypedGuid<T> other)
        {
            if (ReferenceEquals(this, other)) return true;
            if (ReferenceEquals(this, null)) return false;
            if (ReferenceEquals(other, null)) return false;

            return other.AsGuid == this.AsGuid;
        }

        public static bool operator ==(StronglyTypedGuid<T> obj1, StronglyTypedGuid<T> obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(StronglyTypedGuid<T> obj1, StronglyTypedGuid<T> obj2)
        {
            return !(obj1 == obj2);
        }


        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals(obj as StronglyTypedGuid<T>);
        }


        /// <summary>
        /// Equal Guids under different T types usually hash differently. The unchecked block lets
        /// the sum wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (typeof(T).GetHashCode()) + AsGuid.GetHashCode();
            }

        }

        public override string ToString()
        {
            // This shows only the first 8 hex digits, so distinct ids can print alike. Substring
            // never returns null, so the fallback never applies.
            return AsGuid.ToString().Substring(0,8) ?? "";
        }
    }
}
