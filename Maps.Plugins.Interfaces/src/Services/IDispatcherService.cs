using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service encapsulates the dispatcher and provides threadsafe access methods that plugins can use 
    /// to run code in the UI thread.
    /// </summary>
    public interface IDispatcherService
    {
        /// <summary>
        /// Invokes a given delegate synchronously on the dispatcher thread. 
        /// It does not block if the event triggered the dispatcher call.
        /// Be aware, that small dispatcher caused blockings could lead to instabilities like deadlocks. 
        /// In such a case use "Begin Invoke"
        ///     The return value is the value that is returned when the delegate completes.
        ///     If the method throws an exception, the exception is passed up the call stack.
        /// </summary>
        /// <param name="method">A delegate method to invoke.</param>
        /// <param name="args">A list of array list to plass over the first argument could contain a maybe typed sender.</param>
        void Invoke(Delegate method, params object[] args);

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments on the thread on which the Dispatcher was created.
        /// </summary>
        /// <param name="method">A delegate method to invoke.</param>
        /// <param name="args">A list of array list to plass.</param>///
        void BeginInvoke(Delegate method, params object[] args);

        /// <summary>
        /// Executes the specified delegate asynchronously with the specified arguments on the thread on which the Dispatcher was created.
        /// </summary>
        /// <param name="method">A delegate to invoke.</param>
        void BeginInvoke(Action method);
    }
}
