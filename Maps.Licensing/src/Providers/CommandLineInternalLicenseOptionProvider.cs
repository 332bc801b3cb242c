/*
 * Looks for a "-license:" command-line argument and returns the enabled options of the commercial
 * license whose ShortName equals the text after the prefix. It returns null when no argument
 * matches, and the first matching argument wins.
 */
using Maps.Licensing.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Maps.Licensing.Providers
{
    public class CommandLineInternalLicenseOptionProvider : IInternalLicenseOptionProvider
    {
        private const string licenseArgPrefix = "-license:";

        public static bool CheckCommandLineArgs()
        {
            return ReadOptionsFromCommandLine() != null;
        }

        public static bool CheckAndVerifyCommandLineArg(string arg)
        {
            return CheckArg(arg, true) != null;
        }

        /// <summary>
        /// Returns null, not an empty sequence, when no license argument is present.
        /// </summary>
        public IEnumerable<ILicenseOption> Read()
        {
            return ReadOptionsFromCommandLine();
        }

        private static IEnumerable<ILicenseOption> ReadOptionsFromCommandLine()
        {
            foreach (var arg in Environment.GetCommandLineArgs())
            {
                var options = CheckArg(arg);
                if (options != null)
                {
                    return options;
                }
            }

            return null;
        }

        /// <summary>
        /// The prefix and the name are both compared case-sensitively, so "-license:MapsSemTS"
        /// yields MapsSemTS's options but "-license:mapssemts" does not. An unknown name returns
        /// null unless throwExIfBad is set, in which case it throws ArgumentException.
        /// </summary>
        private static IEnumerable<ILicenseOption> CheckArg(string arg, bool throwExIfBad = false)
        {
            if (arg.StartsWith(licenseArgPrefix))
            {
                var shortName = arg.Substring(licenseArgPrefix.Length);

                var license = CommercialLicenses.AllLicenses.FirstOrDefault(o => o.ShortName == shortName);

                if (license != null)
                {
                    return license.EnabledOptions;
                }

                if (throwExIfBad)
                {
                    throw new ArgumentException("Commercial license not found: " + arg);
                }
            }

            return null;
        }
    }
}
