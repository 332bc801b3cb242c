/*
 * Starts named tracing activities from one shared ActivitySource; StartActivity returns null when
 * no listener samples the source.
 */
using System.Diagnostics;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Observability;

internal static class DiagnosticsConfig
{
    private static readonly ActivitySource _source = new ActivitySource("TemApp.Omp");

    public static Activity? StartActivity(string name)
    {
        return _source.StartActivity(name);
    }
}
