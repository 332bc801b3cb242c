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
    /// <seealso cref="System.IEquatable{Rendario.Applications.SelveLix.Report.Types.StronglyTypedDouble{T}}" />
    /// <seealso cref="System.IComparable{Rendario.Applications.SelveLix.Report.Types.StronglyTypedDouble{T}}" />
    public abstract class StronglyTypedDouble<T> : IEquatable<StronglyTypedDouble<T>>, IComparable<StronglyTypedDouble<T>> where T : StronglyTypedDouble<T>, new()
    {
        /// <summary>
        /// Mutable state. Add, Multiply and Abs change this instance, while the operators always
        /// return a new one.
        /// </summary>
        private double _value;

        public double Value => _value;

        /// <summary>
        /// Scales a random fraction of double.MaxValue, so the result is never negative.
        /// </summary>
        public static T CreateAnonymous()
        {
            return StronglyTypedDouble<T>.Create(double.MaxValue * r.NextDouble());
        }

        /// <summary>
        /// gets a System.Boolean value indicating whether the current values is a System.Double that is not a number System.Double.NaN.
        /// </summary>
        public bool IsNaN => double.IsNaN(_value);

        /// <summary>
        /// basic constructor for implementations of this "Martian" type
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static T Create(double d)
        {
            // Create writes the private field from the base class, so derived types need only a
            // parameterless constructor.
            var item = new T();
            item._value = d;
            return item;
        }

        /// <summary>
        /// Creates a strongly typed object containing 0 (the double value)
        /// </summary>
        /// <returns></returns>
        /// <remarks>
        /// In this implementation, we require that the type be a concrete type within the system.   
        /// It could be leveraged as a "known" value for various properties
        /// </remarks>
        public static T Zero()
        {
            return StronglyTypedDouble<T>.Create(0);
        }

        /// <summary>
        /// Returns the strongly typed value of the absolute value of this.
        /// </summary>
        /// <returns></returns>
        public T Abs()
        {
            // This changes the instance itself and returns the same reference instead of a copy.
            _value = Math.Abs(_value);
            return this as T;
        }

        /// <summary>
        /// We require a parameter-less constructor, so we make it protected to prevent
        /// troubles we can't anticipate
        /// </summary>
        protected StronglyTypedDouble() { }

        /// <summary>
        /// Two NaN values count as equal here, unlike with plain double ==.
        /// </summary>
        public bool Equals(StronglyTypedDouble<T> other)
        {
            if (ReferenceEquals(this, other)) return true;
            // This check only matters when the method is called through a null reference in ways
            // such as reflection.
            if (ReferenceEquals(this, null)) return false;
            if (ReferenceEquals(other, null)) return false;

            if (double.IsNaN(other.Value) && double.IsNaN(this.Value)) return true;
            
            return other.Value == this.Value;
        }

        /// <summary>
        /// The operator takes the base type, so comparing two different T types is impossible
        /// without a cast.
        /// </summary>
        public static bool operator ==(StronglyTypedDouble<T> obj1, StronglyTypedDouble<T> obj2)
        {
            if (ReferenceEquals(obj1, obj2)) return true;
            if (ReferenceEquals(obj1, null)) return false;
            if (ReferenceEquals(obj2, null)) return false;
            return obj1.Equals(obj2);
        }

        public static bool operator !=(StronglyTypedDouble<T> obj1, StronglyTypedDouble<T> obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// The exact runtime type must match, so a derived instance never equals its base type.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals(obj as StronglyTypedDouble<T>);
        }


        /// <summary>
        /// The hash includes typeof(T), so equal values of different unit types usually hash
        /// differently. The unchecked block lets the sum wrap around.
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
        /// Mutates in place. Overflow becomes infinity rather than throwing.
        /// </summary>
        public void Add(T a)
        {
            _value += a.Value;
        }


        public void Multiply(double d)
        {
            _value *= d;
        }


        /// <summary>
        /// One Random instance exists per closed generic type. System.Random is not thread-safe.
        /// </summary>
        protected static readonly Random r = new Random();



        /// <summary>
        /// Implementation of System.IComparable[T].CompareTo(T)
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public int CompareTo(StronglyTypedDouble<T> other)
        {
            // Throws NullReferenceException when other is null. Double.CompareTo orders NaN below
            // every number.
            return Value.CompareTo(other.Value);
        }

        /// <summary>
        /// This is the only operator that tolerates null. A null operand is treated as absent, and
        /// the result is always a new instance.
        /// </summary>
        public static T operator +(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            //if both are null, return null
            if ((a == null) && (b == null))
                return default(T);

            //addition of a reference type to a value would yield a reference type that also contained the value:
            if (b == null)
                return StronglyTypedDouble<T>.Create(a.Value);
            if (a == null)
                return StronglyTypedDouble<T>.Create(b.Value);
            return StronglyTypedDouble<T>.Create(a.Value+b.Value);
        }

        /// <summary>
        /// Results go through the base Create, so the range checks in derived Create methods
        /// (Density, Percentage) do not run here.
        /// </summary>
        public static T operator -(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return StronglyTypedDouble<T>.Create(a.Value - b.Value);
        }

        public static T operator *(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return StronglyTypedDouble<T>.Create(a.Value * b.Value);
        }

        public static T operator *(StronglyTypedDouble<T> a, double b)
        {
            return StronglyTypedDouble<T>.Create(a.Value * b);
        }

        /// <summary>
        /// Dividing by zero gives infinity or NaN and never throws.
        /// </summary>
        public static T operator /(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return StronglyTypedDouble<T>.Create(a.Value / b.Value);
        }

        public static T operator /(StronglyTypedDouble<T> a, double b)
        {
            return StronglyTypedDouble<T>.Create(a.Value / b);
        }

        public static T operator /(double a, StronglyTypedDouble<T> b)
        {
            return StronglyTypedDouble<T>.Create(a / b.Value);
        }

        public static T operator %(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return StronglyTypedDouble<T>.Create(a.Value % b.Value);
        }

        /// <summary>
        /// Comparisons follow IEEE rules, so any NaN operand makes them false.
        /// </summary>
        public static bool operator <(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return a.Value < b.Value;
        }

        public static bool operator <=(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return a.Value <= b.Value;
        }

        public static bool operator >(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return a.Value > b.Value;
        }

        public static bool operator >=(StronglyTypedDouble<T> a, StronglyTypedDouble<T> b)
        {
            return a.Value >= b.Value;
        }
        public static bool operator <=(StronglyTypedDouble<T> a, double b)
        {
            return a.Value <= b;
        }

        public static bool operator >=(StronglyTypedDouble<T> a, double b)
        {
            return a.Value >= b;
        }
    }
}
