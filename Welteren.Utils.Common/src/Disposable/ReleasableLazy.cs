using System;
using System.Diagnostics;

namespace Welteren.Utils.Common.Disposable
{
	/// <summary>
	/// A thread-safe wrapper class designed to hold a lazily loaded variable and can optionally release the underlying data (through the dispose operation) if the
	/// variable is not being used. When active the underlying data is held through a strong reference (to prevent the GC from collecting it). It is dangerous
	/// to try and dispose a ReleasableLazy object if its value is held elsewhere, because pending changes may not be saved as a result.</summary>
	/// <seealso cref="Lazy&lt;T&gt;" />
	public sealed class ReleasableLazy<T> : IDisposable where T : class
	{
		/// <summary>
		/// This lock covers generation, the weak reference lookup and Dispose. The fast path in
		/// Value reads only the strong reference field without taking it.
		/// </summary>
		private readonly object _objLock = new object();

		/// <summary>
		/// Set only by Dispose. While the released value is still alive elsewhere, Value can take
		/// it back from here instead of calling the generator again.
		/// </summary>
		private WeakReference<T> _weakReference;
		private T _strongReference;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReleasableLazy&lt;T&gt;"/> class based on the specified value generation function.</summary>
		/// <param name="generator">The generator function to use to calculate the value on demand.</param>
		/// <exception cref="ArgumentNullException">Argument null exception.</exception>
		/// <seealso cref="T:Lazy&lt;T&gt;" />
		public ReleasableLazy(Func<T> generator)
		{
			Generator = generator ?? throw new ArgumentNullException("generator", "The generator function cannot be null");

			_strongReference = null;
			_weakReference = null;
		}

		/// <summary>
		/// Gets the generator function that will be called to initialise the value when it is first requested.</summary>
		public Func<T> Generator { get; }

		/// <summary>
		/// Gets a value indicating whether this lazily loaded value has been initialised. A value of <c>true</c> means this class currently holds a strong
		/// reference to the value. A value of <c>false</c> otherwise (i.e. uninitialised or initialised but currently in weak reference mode).</summary>
		public bool IsValueCreated => _strongReference != null;

		/// <summary>
		/// Gets the initialised value of the lazily loaded object, calling the generator function if necessary.</summary>
		[DebuggerDisplay("Value")]
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[DebuggerHidden]
		public T Value
		{
			get
			{
				if (_strongReference != null)
				{
					return _strongReference;
				}

				lock (_objLock)
				{
					if (_strongReference == null && _weakReference != null)
					{
						// On success, TryGetTarget writes straight into _strongReference, which puts
						// the object back into strong mode.
						if (_weakReference.TryGetTarget(out _strongReference))
						{
							return _strongReference;
						}
						else
						{
							// The target has been collected, so drop the weak reference and let the
							// generator build a new value.
							_weakReference = null;
						}
					}

					// Checked again under the lock so that two callers who both missed the fast
					// path do not both run the generator. A generator that returns null leaves
					// IsValueCreated false, and the generator runs again on the next read.
					return _strongReference ?? (_strongReference = Generator.Invoke());
				}
			}
		}

		/// <summary>
		/// Releases the strong reference to the lazily loaded value if and only if the value has actually been initialised. If disposed, any attempt to
		/// read the <see cref="P:Welteren.Utils.Common.Disposable.ReleasableLazy`1.Value" /> of this object will dynamically create a new instance of the
		/// underlying value even if something else is still holding a copy of the old value. Care should therefore be taken when disposing to ensure
		/// all other processes no longer care about the old value.</summary>
		public void Dispose()
		{
			lock (_objLock)
			{
				// Dispose before the first read, or a second Dispose, changes nothing.
				if (_strongReference != null)
				{
					// Take a copy of the value in a weak reference and release the original
					_weakReference = new WeakReference<T>(_strongReference);
					_strongReference = null;
				}
			}
		}
	}
}
