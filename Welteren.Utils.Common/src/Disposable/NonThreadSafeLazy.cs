/*
 * Creates the value on the first read of Value and returns the stored result on every later read;
 * nothing is locked, so concurrent first reads may each run the generator.
 */
using System;
using System.Diagnostics;

// ReSharper disable InconsistentNaming
#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public sealed class NonThreadSafeLazy<T>
    {
        private T _strongReference;
        private bool _initialised;

        public NonThreadSafeLazy(Func<T> generator)
        {
            Generator = generator ?? throw new ArgumentNullException("generator", "The generator function cannot be null");
            _strongReference = default(T);
            _initialised = false;
        }

        public Func<T> Generator { get; }

        public bool IsValueCreated => _initialised;

        [DebuggerDisplay("Value")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [DebuggerHidden]
        public T Value
        { 
            get
            {
                if (!IsValueCreated)
                {
                    // The flag is set before the generator runs, so a read of Value from inside
                    // the generator returns default(T) instead of recursing.
                    _initialised = true;
                    _strongReference = Generator.Invoke();
                }
                return _strongReference;
            }
        }
    }
}
