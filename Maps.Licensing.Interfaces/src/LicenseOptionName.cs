/*
 * Lists the licensing options; each member's Description attribute holds its display text, which
 * code can read by reflection, and the members take implicit values 0 to 26 in order of
 * declaration.
 */
using System.ComponentModel;

namespace Maps.Licensing.Interfaces
{
    /// <summary>
    /// The licensing options. Each carries the user friendly name shown for it.
    /// </summary>
    public enum LicenseOptionName
    {
        /// <summary>
        /// Editing is 0 and Stitching 1; inserting or reordering members shifts the number of every
        /// later one, so stored or compared integer values would then name other options.
        /// </summary>
        [Description("Editing")] Editing,
        [Description("Stitching")] Stitching,
        [Description("Annotations")] Annotations,
        [Description("External Image Import")] ExternalImageImport,
        [Description("Stage Correlation")] StageCorrelation,
        [Description("Color Correlation")] ColorCorrelation,
        [Description("Big Snapshot")] BigSnapshot,
        [Description("XT Online")] XtOnline,
        [Description("TEM Online")] TemOnline,
        [Description("LA Online")] LaOnline,
        [Description("Phenom Online")] PhenomOnline,
        [Description("Phenom EDS")] PhenomEDS,
        [Description("Analytics")] Analytics,
        [Description("Array Tomography")] ArrayTomography,
        [Description("Mineralogy")] Mineralogy,
        [Description("Mineralogy System")] MineralogySystem,
        [Description("Maps Mineralogy")] MapsMineralogy,
        [Description("XPS Data Generation")] XPSDataGeneration,
        [Description("XPS Import")] XpsImport,
        [Description("EDS")] Eds,
        [Description("EDS Analyzer")] EdsAnalyzer,
        [Description("EDS Analyzer 2")] EdsAnalyzer2,
        [Description("Aldalix EDS")] AldalixEds,
        /// <summary>
        /// The display text here differs from the member name, so the two cannot stand in for each
        /// other.
        /// </summary>
        [Description("ChemiSEM")] ChemiSemLicence,
        [Description("Cryo TEM Prep")] CryoTemPrep,
        [Description("Cryo Core")] CryoCore,
        [Description("Arctis Einit")] ArctisEinit
    }
}
