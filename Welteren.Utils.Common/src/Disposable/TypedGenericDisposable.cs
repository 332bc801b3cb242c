using System;

namespace Welteren.Utils.Common.Disposable
{
	#region Generic Disposable Classes
	/// <summary>
	/// A typed disposable object that can attach an object of a particular type to the disposable. This generic class extend the functionality of the
	/// <see cref="GenericDisposable" /> class allowing an attach context to be created function (<see cref="Extensions.CreateGenericContextProvider{T}" />.</summary>
	/// <typeparam name="T">The type of object to attach as context to the generic disposable.</typeparam>
	/// <seealso cref="IDisposable" />
	public sealed class TypedGenericDisposable<T> : GenericDisposable
	{
		/// <summary>
		/// Gets the value of the object captured in this context disposable.</summary>
		/// <value>The value wrapped by this disposable object.</value>
		public T Value { get; }

		/// <summary>
		/// Initialises a new instance of the <see cref="TypedGenericDisposable{T}" /> class using the specified context object as a context and the specified
		/// action as the dispose action.</summary>
		/// <param name="value">The context object to capture.</param>
		/// <param name="action">The release action to perform when the object using this form is disposed.</param>
		/// <exception cref="ArgumentNullException">
		/// Argument null exception
		/// <para>-or-</para>
		/// <para><paramref name="action" /> is <c>null</c>.</para></exception>
		public TypedGenericDisposable(T value, Action action)
			: base(action)
		{
			// The value is stored as given, null included. This class only carries it as context
			// and never disposes it.
			Value = value;
		}
	}
	#endregion
}
