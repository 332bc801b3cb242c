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
    /// </remarks>
    /// <seealso cref="System.IEquatable{Rendario.Applications.SelveLix.Report.Types.StronglyTypedInteger{T}}" />
    public abstract class StronglyTypedInteger<T> : IEquatable<StronglyTypedInteger<T>> where T : StronglyTypedInteger<T>, new()
    {
        /// <summary>
        /// Mutable state. Add and Multiply change this instance, while the operators return new
        /// ones.
        /// </summary>
        private int _value;

        public int Value => this._value;

        public static T CreateAnonymous()
        {
            // Random.Next returns only values from 0 to int.MaxValue - 1.
            return StronglyTypedInteger<T>.Create(r.Next());
        }
        /// <summary>
        /// basic constructor for implementations of this "Martian" type
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static T Create(int d)
        {
            var item = new T();
            item._value = d;
            return item;
        }

        /// <summary>
        /// Creates a strongly typed object containing 0 (the int value)
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// In this implementation, we require that the type be a concrete type within the system.   
        /// It could be leveraged as a "known" value for various properties
        /// </remarks>
        public static T Zero()
        {
            return StronglyTypedInteger<T>.Create(0);
        }

        /// <summary>
        /// We require a parameter-less constructor, so we make it protected to prevent
        /// troubles we can't anticipate
        /// </summary>
        protected StronglyTypedInteger() { }

        /// <summary>
        /// Equality is by integer value; there is no NaN case, unlike the double version.
        /// </summary>
        public bool Equals(StronglyTypedInteger<T> other)
        {
            if (ReferenceEquals(this, other)) return true;
            if (ReferenceEquals(this, null)) return false;
            if (ReferenceEquals(other, null)) return false;

            return other.Value == this.Value;
        }

        public static bool operator ==(StronglyTypedInteger<T> obj1, StronglyTypedInteger<T> obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(StronglyTypedInteger<T> obj1, StronglyTypedInteger<T> obj2)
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
            return Equals(obj as StronglyTypedInteger<T>);
        }


        /// <summary>
        /// Equal values of different unit types usually give different hashes. The unchecked block
        /// lets the sum wrap.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return (typeof(T).GetHashCode()) + Value.GetHashCode();
            }

        }




        public override string ToString()
        {
            return Value.ToString();
        }

        /// <summary>
        /// Integer overflow wraps silently unless the project turns on checked arithmetic.
        /// </summary>
        public void Add(T a)
        {
            _value += a.Value;
        }


        public void Multiply(int d)
        {
            _value *= d;
        }


        protected static readonly Random r = new Random();


        /// <summary>
        /// A null operand is treated as absent. When both operands are null, the result is null.
        /// </summary>
        public static T operator +(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            //if both are null, return null
            if ((a == null) && (b == null))
                return default(T);

            if (b == null)
                return StronglyTypedInteger<T>.Create(a.Value);
            if (a == null)
                return StronglyTypedInteger<T>.Create(b.Value);
            return StronglyTypedInteger<T>.Create(a.Value + b.Value);
        }

        public static T operator -(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return StronglyTypedInteger<T>.Create(a.Value - b.Value);
        }

        public static T operator *(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return StronglyTypedInteger<T>.Create(a.Value * b.Value);
        }

        public static T operator *(StronglyTypedInteger<T> a, int b)
        {
            return StronglyTypedInteger<T>.Create(a.Value * b);
        }

        /// <summary>
        /// Integer division truncates toward zero and throws DivideByZeroException on a zero
        /// divisor. The % operator behaves the same way.
        /// </summary>
        public static T operator /(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return StronglyTypedInteger<T>.Create(a.Value / b.Value);
        }

        public static T operator /(StronglyTypedInteger<T> a, int b)
        {
            return StronglyTypedInteger<T>.Create(a.Value / b);
        }

        public static T operator /(int a, StronglyTypedInteger<T> b)
        {
            return StronglyTypedInteger<T>.Create(a / b.Value);
        }

        public static T operator %(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return StronglyTypedInteger<T>.Create(a.Value % b.Value);
        }

        public static bool operator <(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return a.Value < b.Value;
        }

        public static bool operator <=(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return a.Value <= b.Value;
        }

        public static bool operator >(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return a.Value > b.Value;
        }

        public static bool operator >=(StronglyTypedInteger<T> a, StronglyTypedInteger<T> b)
        {
            return a.Value >= b.Value;
        }

        public static bool operator <=(StronglyTypedInteger<T> a, int b)
        {
            return a.Value <= b;
        }
        
        public static bool operator >=(StronglyTypedInteger<T> a, int b)
        {
            return a.Value >= b;
        }
    }
}
