/*
 * Creates tracing activities from one shared, fixed-name source.
 */
using System.Diagnostics;

namespace MLWS
{
    internal static class DiagnosticsConfig
    {
        public const string ActivitySourceName = "ML_WebService";

        private static readonly ActivitySource _source = new ActivitySource(ActivitySourceName, "");

        public static Activity StartActivity(string name)
        {
            // Returns null when no listener is subscribed to this source.
            return _source.StartActivity(name, ActivityKind.Internal);
        }
    }
}
