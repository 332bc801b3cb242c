using System;
using System.Globalization;
using System.Threading;

namespace Welteren.Utils.Common.System;

/// <summary>
/// Use this class to set a scope where the current thread culture is something different than the default.
/// </summary>
/// <remarks>
///     This is helpful if exporting data, such as exporting CSVs where the data does not change based on the users culture
///     settings, since we have no control over the users culture settings.
///
///     If we tried to write ToString() on a decimal number with the @users@ culture, they could have a culture set where the
///     decimal seperator is a '.' and a comma would be needed to import the resulting CSV.
///
///     If we switch the culture to InvariantCulture for the output of the data, the result CSV's column seprators, decimal
///     places and
///     whatnot will be consistent with the culture settings and not be affected by the users settings.
///
///     See this Stackoverflow post that prompted this class for some graphical context.
///     <link>https://stackoverflow.com/questions/19322388/fileio-streamwriter-writeline-separates-on-wrong-comma</link>
/// </remarks>
public static class CultureScope
{
    /// <param name="requestedCulture">The culture to switch to until the returned disposable is disposed.</param>
    /// <returns>Returns an IDisposable that when disposed, sets the current thread back to it's orignal culture.</returns>
    public static IDisposable SetCulture(CultureInfo requestedCulture)
    {
        // The captured culture is restored on dispose; nested scopes must be disposed in reverse
        // order to restore correctly.
        var originalCulture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = requestedCulture;
        // Sets the culture of the thread that disposes, not necessarily the thread that called
        // SetCulture, so awaiting across threads between the two leaves the cultures mixed.
        return new Welteren.Utils.Common.Disposable.GenericDisposable(() => { Thread.CurrentThread.CurrentCulture = originalCulture; });
    }

    /// <summary>
    /// Sets the culture info in this scope to be a read only version of the InvariantCulture.
    /// </summary>
    /// <returns></returns>
    public static IDisposable SetInvariantCulture()
    {
        // CultureInfo.InvariantCulture is read-only, so formatting settings cannot be changed
        // through it.
        return SetCulture(CultureInfo.InvariantCulture);
    }
}
