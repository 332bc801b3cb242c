/*
 * Defines the fixed catalogue of commercial license bundles, each with a display name, a short
 * name and the options it enables. Each named property builds a fresh CommercialLicense with a new
 * option list on every read. The static constructor reads all twelve once and keeps those
 * instances in AllLicenses, which the command-line provider searches by ShortName. Every bundle
 * contains Annotations, Editing and Stitching, and the bundles differ in their online option
 * (XtOnline, TemOnline, PhenomOnline or none), the correlative options and the analytics add-ons.
 * Options are built from the name alone, unlike the B'Protected path, which also passes enabled,
 * trial and expiry values.
 */
using Maps.Licensing.Interfaces;
using System.Collections.Generic;

namespace Maps.Licensing.Providers
{
    /// <summary>
    /// Plain data holder. ShortName is the key matched against the text of a "-license:" argument,
    /// and EnabledOptions is the option set returned for that match.
    /// </summary>
    public class CommercialLicense
    {
        public string DisplayName { get; set; }
        public string ShortName { get; set; }
        public IEnumerable<ILicenseOption> EnabledOptions { get; set; }
    }

    public static class CommercialLicenses
    {
        /// <summary>
        /// Filled once by the static constructor. The private setter stops the sequence from being
        /// replaced from outside, but the CommercialLicense objects inside it have public setters.
        /// </summary>
        public static IEnumerable<CommercialLicense> AllLicenses
        {
            get;
            private set;
        }

        /// <summary>
        /// Captures one instance of each of the twelve bundles. Because the properties create new
        /// objects on every read, an item from AllLicenses and a later read of MapsSemTS match in
        /// content but are different references, so compare by ShortName rather than by reference.
        /// All short names are distinct, so a FirstOrDefault lookup by ShortName can match at most
        /// one bundle.
        /// </summary>
        static CommercialLicenses()
        {
            AllLicenses = new List<CommercialLicense>
            {
                MapsSemTS,
                MapsSemCW,
                MapsSemAT,
                MapsTemTS,
                MapsTemCW,
                MapsTemEds,
                MapsOfflineTS,
                MapsOfflineCW,
                MapsMin,
                MapsMinOffline,
                MapsPhenomTS,
                MapsPhenomCW
            };
        }

        /// <summary>
        /// SEM Tile &amp; Stitch tier: the three common options plus BigSnapshot and XtOnline, five
        /// options in all.
        /// </summary>
        public static CommercialLicense MapsSemTS
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps SEM Tile & Stitch",
                    ShortName = "MapsSemTS",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.BigSnapshot),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.XtOnline)
                    }
                };
            }
        }

        /// <summary>
        /// MapsSemTS plus the three correlative options (ColorCorrelation, ExternalImageImport and
        /// StageCorrelation), eight options.
        /// </summary>
        public static CommercialLicense MapsSemCW
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps SEM Correlative Workflow",
                    ShortName = "MapsSemCW",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.BigSnapshot),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.XtOnline),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation)                        
                    }
                };
            }
        }

        /// <summary>
        /// MapsSemCW plus ArrayTomography, nine options.
        /// </summary>
        public static CommercialLicense MapsSemAT
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps SEM Correlative Workflow + Array Tomo",
                    ShortName = "MapsSemAT",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.BigSnapshot),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.XtOnline),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                        new LicenseOption(LicenseOptionName.ArrayTomography)
                    }
                };
            }
        }

        /// <summary>
        /// MapsSemCW plus Analytics and Mineralogy, ten options. It is declared here but listed
        /// after the offline bundles in AllLicenses, so declaration order and list order differ.
        /// </summary>
        public static CommercialLicense MapsMin
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Min",
                    ShortName = "MapsMin",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.BigSnapshot),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.XtOnline),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                        new LicenseOption(LicenseOptionName.Analytics),
                        new LicenseOption(LicenseOptionName.Mineralogy)
                    }
                };
            }
        }

        /// <summary>
        /// The TEM tier uses TemOnline instead of XtOnline and has no BigSnapshot, four options.
        /// </summary>
        public static CommercialLicense MapsTemTS
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps TEM Tile & Stitch",
                    ShortName = "MapsTemTS",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.TemOnline)
                    }
                };
            }
        }

        /// <summary>
        /// MapsTemTS plus the three correlative options, seven options.
        /// </summary>
        public static CommercialLicense MapsTemCW
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps TEM Correlative Workflow",
                    ShortName = "MapsTemCW",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.TemOnline),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation)
                    }
                };
            }
        }

        /// <summary>
        /// MapsTemCW plus Analytics, eight options, without Mineralogy.
        /// </summary>
        public static CommercialLicense MapsTemEds
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps TEM Correlative Workflow + Analytics",
                    ShortName = "MapsTemEds",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.TemOnline),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                        new LicenseOption(LicenseOptionName.Analytics)
                    }
                };
            }
        }        

        /// <summary>
        /// The offline tier has no online option at all, only the three common options.
        /// </summary>
        public static CommercialLicense MapsOfflineTS
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Offline Tile & Stitch",
                    ShortName = "MapsOfflineTS",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching)
                    }
                };
            }
        }

        /// <summary>
        /// MapsOfflineTS plus the three correlative options, six options.
        /// </summary>
        public static CommercialLicense MapsOfflineCW
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Offline Correlative Workflow",
                    ShortName = "MapsOfflineCW",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                    }
                };
            }
        }

        /// <summary>
        /// MapsOfflineCW plus Analytics and Mineralogy, which is MapsMin without BigSnapshot and
        /// XtOnline, eight options.
        /// </summary>
        public static CommercialLicense MapsMinOffline
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Min Offline",
                    ShortName = "MapsMinOffline",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                        new LicenseOption(LicenseOptionName.Analytics),
                        new LicenseOption(LicenseOptionName.Mineralogy)
                    }
                };
            }
        }

        /// <summary>
        /// The Phenom tier uses PhenomOnline as its online option, four options.
        /// </summary>
        public static CommercialLicense MapsPhenomTS
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Phenom Tile & Stitch",
                    ShortName = "MapsPhenomTS",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.PhenomOnline)
                    }
                };
            }
        }

        /// <summary>
        /// MapsPhenomTS plus PhenomEDS and the three correlative options, eight options. This
        /// bundle lists both PhenomOnline and PhenomEDS, whereas the B'Protected flag conversion
        /// yields PhenomEDS instead of PhenomOnline when both bits are set.
        /// </summary>
        public static CommercialLicense MapsPhenomCW
        {
            get
            {
                return new CommercialLicense
                {
                    DisplayName = "Maps Phenom Correlative Workflow",
                    ShortName = "MapsPhenomCW",
                    EnabledOptions = new List<ILicenseOption>
                    {
                        new LicenseOption(LicenseOptionName.Annotations),
                        new LicenseOption(LicenseOptionName.Editing),
                        new LicenseOption(LicenseOptionName.Stitching),
                        new LicenseOption(LicenseOptionName.PhenomOnline),
                        new LicenseOption(LicenseOptionName.PhenomEDS),
                        new LicenseOption(LicenseOptionName.ColorCorrelation),
                        new LicenseOption(LicenseOptionName.ExternalImageImport),
                        new LicenseOption(LicenseOptionName.StageCorrelation),
                    }
                };
            }
        }
    }
}
