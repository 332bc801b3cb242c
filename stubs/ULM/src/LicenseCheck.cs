// Stand-in for the FlexNet Publisher licensing library (ULM, ULM.FlexNet). It holds no licence
// server and no licence file reader: every checkout is refused with a FlexException, as FlexNet
// refuses a feature that no licence grants. Members are those Maps.Licensing's FlexNet checker calls.
using System;

namespace ULM.FlexNet
{
    public enum FlexWarning
    {
        None,
        ExpiresSoon
    }

    public class FlexException : Exception
    {
        public FlexException(string message, string errorName) : base(message)
        {
            ErrorName = errorName;
        }

        public string ErrorName { get; }
    }
}

namespace ULM
{
    using ULM.FlexNet;

    /// <summary>A checked-out feature. None is ever handed out by this stand-in.</summary>
    public class Feature
    {
        public bool IsDemo { get; }

        public T Get<T>()
        {
            throw new InvalidOperationException("Feature holds no " + typeof(T).Name + ".");
        }

        public bool Has<T>()
        {
            return false;
        }
    }

    public static class LicenseCheck
    {
        public static string LicenseFilePath { get; set; }

        public static FlexWarning? LastWarning { get; private set; }

        /// <summary>Always refused: no licence grants the feature.</summary>
        public static Feature CheckoutLicense(string featureName, string version, int count)
        {
            LastWarning = null;
            throw new FlexException("No licence for feature " + featureName + " " + version + " in " + (LicenseFilePath ?? "the default licence path") + ".", "LM_NOFEATURE");
        }
    }
}
