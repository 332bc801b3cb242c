/*
 * Collects fixed names and identifiers shared across the models. These are property descriptor
 * labels, default list and palette names, category labels, and fixed Guids for the porosity
 * entities. The strings are const, so C# copies their values into every compiled caller, and a
 * changed value reaches dependent assemblies only when those are rebuilt. The Guids are static
 * readonly fields or get-only static properties, set once when the type initializes.
 */
using System;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class BusinessConstants
    {
        /// <summary>
        /// Computed once at type initialization by passing "default" to GuidUtility. This input
        /// differs from DefaultSecondaryListName, which is "standard", and the two values are
        /// independent.
        /// </summary>
        public static readonly Guid DefaultSecondaryListId = GuidUtility.CreateSecondaryListGuid("default");

        public const string PropertyDescriptor_MnfwhmKeV = "Mn FWHM";

        public const string PropertyDescriptor_Title = "Title";
        public const string PropertyDescriptor_DetectorAngle = "Detector angle";
        public const string PropertyDescriptor_BeamCurrent = "Beam current";
        public const string PropertyDescriptor_TotalCounts = "Total counts";
        public const string PropertyDescriptor_DeadTime = "Dead time";
        public const string PropertyDescriptor_AcquisitionDate = "Acquisition date";
        public const string PropertyDescriptor_Certification = "Certification";
        public const string PropertyDescriptor_Source = "Source";
        public const string PropertyDescriptor_Remarks = "Remarks";
        public const string PropertyDescriptor_UniqueId = "Unique ID";
        public const string PropertyDescriptor_Density = "Density";
        public const string PropertyDescriptor_Hardness = "Hardness";
        public const string PropertyDescriptor_BSE = "BSE";
        /// <summary>
        /// Unlike the other descriptors, these two have no space between the words. Any code
        /// matching on them must use this exact spelling.
        /// </summary>
        public const string PropertyDescriptor_CountRate = "CountRate";
        public const string PropertyDescriptor_SpectralMatch = "SpectralMatch";

        public const string Grouping_Dana = "Dana classification";

        /// <summary>
        /// The name of the default secondary list. Changing it has no effect on
        /// DefaultSecondaryListId, which is derived from a different string.
        /// </summary>
        public const string DefaultSecondaryListName = "standard";
        public const string DefaultElementPaletteName = "Default";
        public const string DefaultCategoryPaletteName = "Default";

        public const string Porosity = "Porosity";

        public const string Organics = "Organics";

        public const string Unclassified = "Unclassified";

        public const string Unmeasured = "Unmeasured";

        public const string Background = "Background";

        public static readonly Guid BackgroundCategoryClassId = Guid.Empty;

        /// <summary>
        /// new Guid(string) parses these literals during type initialization. A malformed literal
        /// would make the first use of BusinessConstants throw a TypeInitializationException.
        /// </summary>
        public static readonly Guid PorosityCategoryClassId = new Guid("99D32077-FA6E-5DAC-8CDA-4602BA0BA094");

        public static readonly Guid PorosityCategoryGroupId = new Guid("53F379A4-FEED-51B4-A549-BA45010722AA");

        public static readonly Guid PorosityCategoryMineralId = new Guid("08DD1CA7-68BA-5046-8125-7FD15848A854");

        public static readonly Guid PorosityCategoryMineralVarietyId = new Guid("5BC1FE25-0841-5006-8BF9-76A24899C8A5");

        public static readonly Guid PorosityMineralId = new Guid("A70B2B75-E17C-5E69-B797-549AEF3D2C82");

        /// <summary>
        /// These three are get-only static properties rather than readonly fields. Both forms are
        /// fixed after initialization, but only the fields can be used where a field is required.
        /// </summary>
        public static Guid Porosity_SolidSolutionId { get; } = new Guid("D9D87C40-DEDD-40D9-A8F3-15FE57D4EB82");

        public static Guid Porosity_SolidSolutionCompositionalRangeDefinitionId { get; } = new Guid("9D0E3E6C-7F5F-4321-856B-AC230F0F339A");

        public static Guid Porosity_CompositionalRangeId { get; } = new Guid("CCC823DC-A338-4ACB-BE0B-5B096336DF0B");

        /// <summary>
        /// This id is a string, not a Guid like the other category ids, so it cannot be compared
        /// with them directly.
        /// </summary>
        public const string UnclassifiedCategoryClassId = "00";

    }
}
