using System;
using System.Runtime.InteropServices;

namespace Rendario.Applications.SelveLix.Report.Export
{
	/// <summary>
	/// Wraps a COM reference so a using block releases it on the calling thread.
	/// </summary>
	public class DisposableComObject<T> : IDisposable
		where T : class
	{
		private bool _disposedValue;

		public T Value { get; protected set; }

		public DisposableComObject(T t)
		{
			Value = t;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposedValue)
			{
				// ReleaseComObject decrements the runtime callable wrapper's count, so the same
				// wrapped object must not be used again anywhere else.
				if (Value != null)
					Marshal.ReleaseComObject(Value);
				Value = null;

				_disposedValue = true;
			}
		}

		~DisposableComObject()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(false);
		}

		public void Dispose()
		{
			// Do not change this code. Put cleanup code in Dispose(bool disposing) above.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
