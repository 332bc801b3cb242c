/*
 * Supplies one shared IDisposable whose Dispose does nothing, for callers that must return a
 * disposable when there is nothing to release.
 */
using System;

// ReSharper disable InconsistentNaming
#pragma warning disable 649

namespace Welteren.Utils.Common.Disposable
{
    public static class NullDisposableFactory
    {
        private static readonly IDisposable _null = new NullDisposable();
        public static IDisposable Null => _null;

        private sealed class NullDisposable : IDisposable
        {
            public void Dispose() { }
        }
    }
}
