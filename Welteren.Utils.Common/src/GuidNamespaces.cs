/*
 * Holds fixed namespace GUIDs, one for each kind of named entity. GuidUtility's Create helpers
 * hash one of them together with a lower-cased name to produce name-based GUIDs. The same
 * namespace and name always give the same GUID, while different namespaces keep equal names apart.
 * These values must therefore stay unchanged for stored identifiers to keep matching.
 */
using System;

namespace Welteren.Utils.Common
{
    using global::System;

    public class GuidNamespaces
    {
        public static Guid SolidSolutionNamespace = Guid.Parse("F9AAA561-011B-4B20-8062-8FA45CD81F38");
        public static Guid SolidSolutionCompositionalRangeDefinitionNamespace = Guid.Parse("E3ACD970-90C1-48C2-9C31-9C39A9957C45");
        public static Guid SolidSolutionSeriesCompositionalRangeDefinitionNamespace = Guid.Parse("27BE04CE-8ADF-4B44-B4FC-95105A72F0DE");
        public static Guid SolidSolutionCompositionalRangeNamespace = Guid.Parse("918EBCFC-A62E-4179-A5AD-E8D32C8D6337");
        public static Guid BseCalibrationNameSpace = Guid.Parse("1714A82F-F0B5-4CCF-ADC6-BE879914BC71");
        /// <summary>
        /// Written without dashes; Guid.Parse accepts this 32-digit form as well as the dashed one.
        /// </summary>
        public static Guid ReportGroupingNameSpace = Guid.Parse("1636D9171B964444A431EFADCAFA58FA");
        public static Guid Category = Guid.Parse("372B2F02-E1F8-492C-877D-6F2EB0A5E7B1");
        public static Guid SecondaryListNameSpace = Guid.Parse("5358D3A9-F273-4C6A-9E35-248A0424E9E3");
        public static Guid SecondaryListEntryNameSpace = Guid.Parse("793CBEE2-5604-4C38-A24B-1FC99B01DCBD");
        public static Guid ReplicateNameSpace = Guid.Parse("7D7AA353-4A16-4089-8369-8DA478138A3A");
        public static Guid SizeFractionNameSpace = Guid.Parse("54B327A2-0D10-41AD-89D6-E883EC12F324");
        public static Guid SampleNameSpace = Guid.Parse("EBF4BA9A-8EDD-4AED-9620-DB65CA442158");
        public static Guid SurveyNameSpace = Guid.Parse("4047B826-4A3D-4958-A1E0-B56DEE8A948B");
        public static Guid ProjectNameSpace = Guid.Parse("6A7F5941-FFCD-46B0-AE2B-2D753E29220F");
        /// <summary>
        /// Separate namespaces make an element spectrum and a mineral spectrum with the same name
        /// get different GUIDs.
        /// </summary>
        public static Guid ElementReferenceSpectraSpace = Guid.Parse("60E5C03C-2EA1-4B85-951B-1D7C28BAB096");
        public static Guid MineralReferenceSpectraSpace = Guid.Parse("4415FF3B-01C0-429F-B46D-B64E4BFE5985");
    }
}
