/*
 * Switches the current thread's culture to the invariant culture and returns a disposable that
 * restores the previous one.
 */
using System;
using System.Globalization;
using System.Threading;
using Welteren.Utils.Common.Disposable;

namespace Welteren.Utils.Common.System;

public static class CultureBlock
{
    public static IDisposable UseInvariantCulture()
    {
        var originalCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        // Disposal sets the culture of whichever thread runs it, so it must be disposed on the
        // thread that made the call.
        return new GenericDisposable(() => Thread.CurrentThread.CurrentCulture = originalCulture);
    }
}
