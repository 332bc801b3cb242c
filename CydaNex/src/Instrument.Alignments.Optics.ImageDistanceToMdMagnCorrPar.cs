/*
 * Gives each optics alignment setting under Instrument.Alignments.Optics a static class whose
 * purpose is to carry one text key naming that setting. Most of these classes hold the key as a
 * const string AsString and also return it from a parameterless static ToString(), so callers can
 * use either form. The const form works where C# demands a compile-time constant, such as switch
 * case labels, attribute arguments or other const initializers; the method form does not. None of
 * the classes holds state or can be instantiated. Nesting in the types matches dotted segments in
 * the keys, as with Option and its two children.
 */
namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class Alignments
		{
			public static partial class Optics
			{
				public static partial class ImageDistance
				{
					/// <summary>
					/// Returns whatever AsString resolves to by ordinary C# name lookup, which
					/// searches ImageDistance first and then its enclosing classes outward. Being
					/// static and taking no arguments, this method hides rather than overrides the
					/// inherited Object.ToString, so ImageDistance.ToString() binds to it at
					/// compile time.
					/// </summary>
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// Every class below follows one rule: AsString is "Instrument.Alignments.Optics."
				/// followed by the class's own name, so the text mirrors the type's path inside
				/// CydaNex. The compiler checks neither side of this. Renaming or moving a
				/// class without editing its string, or editing the string alone, breaks the match
				/// unnoticed.
				/// </summary>
				public static class ImDistC2_Table_HR
				{
					/// <summary>
					/// Being const, the literal is copied into each caller's compiled code, so a
					/// change here reaches other assemblies only after they are rebuilt. Worked
					/// length: the shared prefix "Instrument.Alignments.Optics." is 29 characters
					/// and "ImDistC2_Table_HR" adds 17, giving a 46-character key.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.ImDistC2_Table_HR";
					/// <summary>
					/// Hands back the same literal as AsString, so ImDistC2_Table_HR.ToString() ==
					/// ImDistC2_Table_HR.AsString holds. The call is made on the type, since a
					/// static class has no instances to call it on.
					/// </summary>
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// This key and the one above differ only by the U before HR, so they are distinct
				/// keys. Editing either suffix in the literal alone could leave both classes
				/// holding the same text.
				/// </summary>
				public static class ImDistC2_Table_UHR
				{
					public const string AsString = "Instrument.Alignments.Optics.ImDistC2_Table_UHR";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// MagnSatCorr has no Md in its name and its key has none either. The leading
				/// letters belong to the name, not to a grouping the key adds, so the key is just
				/// the prefix plus the bare class name.
				/// </summary>
				public static class MagnSatCorr
				{
					public const string AsString = "Instrument.Alignments.Optics.MagnSatCorr";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// Low and Upp variants such as MdACRotLow and MdACRotUpp are two separate classes
				/// with separate literals. Nothing links them, so renaming one side leaves the
				/// other untouched.
				/// </summary>
				public static class MdACRotLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdACRotLow";
					public static string ToString() { return AsString; }
				}

				public static class MdACRotUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdACRotUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdAutoRot
				{
					public const string AsString = "Instrument.Alignments.Optics.MdAutoRot";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// The trailing digits in MdBeamCurrentHole1 and MdBeamCurrentHole2 are typed into
				/// both name and literal. They come from no counter, so a further variant needs its
				/// own class and string.
				/// </summary>
				public static class MdBeamCurrentHole1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdBeamCurrentHole1";
					public static string ToString() { return AsString; }
				}

				public static class MdBeamCurrentHole2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdBeamCurrentHole2";
					public static string ToString() { return AsString; }
				}

				public static class MdC0DeflA
				{
					public const string AsString = "Instrument.Alignments.Optics.MdC0DeflA";
					public static string ToString() { return AsString; }
				}

				public static class MdC0DeflSensPar1
				{
					/// <summary>
					/// MdC0DeflSensPar1 and MdC0DeflSensPar2 keep the digit as their final
					/// character. Their two keys share all text up to that digit and differ only
					/// there.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdC0DeflSensPar1";
					public static string ToString() { return AsString; }
				}

				public static class MdC0DeflSensPar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdC0DeflSensPar2";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// C0DeflSens sits among Md-named keys but lacks the Md part in both name and text.
				/// Its key, "Instrument.Alignments.Optics.C0DeflSens", is 29 + 10 = 39 characters.
				/// </summary>
				public static class C0DeflSens
				{
					public const string AsString = "Instrument.Alignments.Optics.C0DeflSens";
					public static string ToString() { return AsString; }
				}

				public static class MdC2Par1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdC2Par1";
					public static string ToString() { return AsString; }
				}

				public static class MdC2Rem
				{
					public const string AsString = "Instrument.Alignments.Optics.MdC2Rem";
					public static string ToString() { return AsString; }
				}

				public static class MdCompUHRRem
				{
					public const string AsString = "Instrument.Alignments.Optics.MdCompUHRRem";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflACF
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflACF";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflACL
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflACL";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflACLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflACLow";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflACUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflACUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflDC1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflDC1";
					public static string ToString() { return AsString; }
				}

				public static class MdDeflDC2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDeflDC2";
					public static string ToString() { return AsString; }
				}

				public static class MdDistC2EBA
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDistC2EBA";
					public static string ToString() { return AsString; }
				}

				public static class MdDistQuadLowC2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdDistQuadLowC2";
					public static string ToString() { return AsString; }
				}

				public static class MdEDXRot1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdEDXRot1";
					public static string ToString() { return AsString; }
				}

				public static class MdEDXRot2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdEDXRot2";
					public static string ToString() { return AsString; }
				}

				public static class MdEDXRot3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdEDXRot3";
					public static string ToString() { return AsString; }
				}

				public static class MdExcHREDX
				{
					public const string AsString = "Instrument.Alignments.Optics.MdExcHREDX";
					public static string ToString() { return AsString; }
				}

				public static class MdExcUHREDX
				{
					public const string AsString = "Instrument.Alignments.Optics.MdExcUHREDX";
					public static string ToString() { return AsString; }
				}

				public static class MdFocStep
				{
					public const string AsString = "Instrument.Alignments.Optics.MdFocStep";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// The lowercase "par" in MdHRpar1 to MdHRpar4 is kept in the key. C# string
				/// equality through == or string.Equals is ordinal and case-sensitive by default,
				/// so "Instrument.Alignments.Optics.MdHRPar1" would not equal this key.
				/// </summary>
				public static class MdHRpar1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRpar1";
					public static string ToString() { return AsString; }
				}

				public static class MdHRpar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRpar2";
					public static string ToString() { return AsString; }
				}

				public static class MdHRpar3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRpar3";
					public static string ToString() { return AsString; }
				}

				public static class MdHRpar4
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRpar4";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// MdHRSatPar1 uses a capital P, unlike MdHRpar1. Both spellings coexist, and each
				/// key copies its own class's casing letter for letter.
				/// </summary>
				public static class MdHRSatPar1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRSatPar1";
					public static string ToString() { return AsString; }
				}

				public static class MdHRSatPar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRSatPar2";
					public static string ToString() { return AsString; }
				}

				public static class MdHRRem
				{
					public const string AsString = "Instrument.Alignments.Optics.MdHRRem";
					public static string ToString() { return AsString; }
				}

				public static class MdLensDist
				{
					public const string AsString = "Instrument.Alignments.Optics.MdLensDist";
					public static string ToString() { return AsString; }
				}

				public static class MdMarginAC
				{
					public const string AsString = "Instrument.Alignments.Optics.MdMarginAC";
					public static string ToString() { return AsString; }
				}

				public static class MdNSubUHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdNSubUHR";
					public static string ToString() { return AsString; }
				}

				public static class MdC2HR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdC2HR";
					public static string ToString() { return AsString; }
				}

				public static class MdOctDistUL
				{
					public const string AsString = "Instrument.Alignments.Optics.MdOctDistUL";
					public static string ToString() { return AsString; }
				}

				public static class MdPhiLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPhiLow";
					public static string ToString() { return AsString; }
				}

				public static class MdPhiTLD
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPhiTLD";
					public static string ToString() { return AsString; }
				}

				public static class MdPhiUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPhiUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdPPAC
				{
					/// <summary>
					/// The MdPPAC key is a prefix of the MdPPACDefault key below, so a StartsWith
					/// test on "Instrument.Alignments.Optics.MdPPAC" matches both. Only full
					/// equality tells them apart.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdPPAC";
					public static string ToString() { return AsString; }
				}

				public static class MdPPACDefault
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPPACDefault";
					public static string ToString() { return AsString; }
				}

				public static class MdPPAlign
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPPAlign";
					public static string ToString() { return AsString; }
				}

				public static class MdPPShift
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPPShift";
					public static string ToString() { return AsString; }
				}

				public static class MdPPTLD
				{
					public const string AsString = "Instrument.Alignments.Optics.MdPPTLD";
					public static string ToString() { return AsString; }
				}

				public static class MdQuadDCMax
				{
					public const string AsString = "Instrument.Alignments.Optics.MdQuadDCMax";
					public static string ToString() { return AsString; }
				}

				public static class MdQuadDeflLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdQuadDeflLow";
					public static string ToString() { return AsString; }
				}

				public static class MdQuadDeflUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdQuadDeflUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdQuadDistUL
				{
					public const string AsString = "Instrument.Alignments.Optics.MdQuadDistUL";
					public static string ToString() { return AsString; }
				}

				public static class MdRatioLU
				{
					public const string AsString = "Instrument.Alignments.Optics.MdRatioLU";
					public static string ToString() { return AsString; }
				}

				public static class MdRotEuc
				{
					public const string AsString = "Instrument.Alignments.Optics.MdRotEuc";
					public static string ToString() { return AsString; }
				}

				public static class MdSACRotLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSACRotLow";
					public static string ToString() { return AsString; }
				}

				public static class MdSACRotUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSACRotUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdSDeflACF
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSDeflACF";
					public static string ToString() { return AsString; }
				}

				public static class MdSDeflACL
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSDeflACL";
					public static string ToString() { return AsString; }
				}

				public static class MdSDeflDC1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSDeflDC1";
					public static string ToString() { return AsString; }
				}

				public static class MdSFocStep
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSFocStep";
					public static string ToString() { return AsString; }
				}

				public static class MdShiftTube1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdShiftTube1";
					public static string ToString() { return AsString; }
				}

				public static class MdSImDistPar1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImDistPar1";
					public static string ToString() { return AsString; }
				}

				public static class MdSImDistPar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImDistPar2";
					public static string ToString() { return AsString; }
				}

				public static class MdSImDistPar3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImDistPar3";
					public static string ToString() { return AsString; }
				}

				/// <summary>
				/// MdSImRotCheb0 to MdSImRotCheb3 give four keys numbered from 0. The digit is the
				/// last character of each literal, so the four keys differ only in that position.
				/// </summary>
				public static class MdSImRotCheb0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb0";
					public static string ToString() { return AsString; }
				}

				public static class MdSImRotCheb1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb1";
					public static string ToString() { return AsString; }
				}

				public static class MdSImRotCheb2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb2";
					public static string ToString() { return AsString; }
				}

				public static class MdSImRotCheb3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSImRotCheb3";
					public static string ToString() { return AsString; }
				}

				public static class MdSPhiLow
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPhiLow";
					public static string ToString() { return AsString; }
				}

				public static class MdSPhiUpp
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPhiUpp";
					public static string ToString() { return AsString; }
				}

				public static class MdSPPAC
				{
					/// <summary>
					/// The MdS-named keys such as MdSPPAC sit beside Md-named ones such as MdPPAC.
					/// The two strings differ by the S after Md, and neither is a prefix of the
					/// other.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdSPPAC";
					public static string ToString() { return AsString; }
				}

				public static class MdSPPACDefault
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPPACDefault";
					public static string ToString() { return AsString; }
				}

				public static class MdSPPAlign
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPPAlign";
					public static string ToString() { return AsString; }
				}

				public static class MdSPPShift
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPPShift";
					public static string ToString() { return AsString; }
				}

				public static class MdSPPTLD
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSPPTLD";
					public static string ToString() { return AsString; }
				}

				public static class MdSShiftAlphaZoomAngle
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSShiftAlphaZoomAngle";
					public static string ToString() { return AsString; }
				}

				public static class MdSShiftTube1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube1";
					public static string ToString() { return AsString; }
				}

				public static class MdSShiftTube2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube2";
					public static string ToString() { return AsString; }
				}

				public static class MdSShiftTube3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSShiftTube3";
					public static string ToString() { return AsString; }
				}

				public static class MdSStigStep
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSStigStep";
					public static string ToString() { return AsString; }
				}

				public static class MdStigStep
				{
					public const string AsString = "Instrument.Alignments.Optics.MdStigStep";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParA0
				{
					/// <summary>
					/// The MdSTubePar classes run A0, A1, B0, B1, B2, C0, C1, D0, D1, E0, E1, F0,
					/// F1: 13 keys, with B the only letter that reaches index 2. Each key is its
					/// own literal.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParA0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParA1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParA1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParB0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParB0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParB1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParB1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParB2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParB2";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParC0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParC0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParC1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParC1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParD0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParD0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParD1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParD1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParE0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParE0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParE1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParE1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParF0
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParF0";
					public static string ToString() { return AsString; }
				}

				public static class MdSTubeParF1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdSTubeParF1";
					public static string ToString() { return AsString; }
				}

				public static class MdSTLDCorrX
				{
					/// <summary>
					/// MdSTLDCorrX and MdTLDCorrX below differ only by the S after Md. Their keys
					/// are 40 and 39 characters: 29 plus 11 and 29 plus 10.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdSTLDCorrX";
					public static string ToString() { return AsString; }
				}

				public static class MdTLDAlign
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTLDAlign";
					public static string ToString() { return AsString; }
				}

				public static class MdTLDCorrX
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTLDCorrX";
					public static string ToString() { return AsString; }
				}

				public static class MdTLDShift
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTLDShift";
					public static string ToString() { return AsString; }
				}

				public static class MdTubePar1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTubePar1";
					public static string ToString() { return AsString; }
				}

				public static class MdTubePar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTubePar2";
					public static string ToString() { return AsString; }
				}

				public static class MdTubePar3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdTubePar3";
					public static string ToString() { return AsString; }
				}

				public static class MdUHRpar1
				{
					public const string AsString = "Instrument.Alignments.Optics.MdUHRpar1";
					public static string ToString() { return AsString; }
				}

				public static class MdUHRpar2
				{
					public const string AsString = "Instrument.Alignments.Optics.MdUHRpar2";
					public static string ToString() { return AsString; }
				}

				public static class MdUHRpar3
				{
					public const string AsString = "Instrument.Alignments.Optics.MdUHRpar3";
					public static string ToString() { return AsString; }
				}

				public static class MdUHRpar4
				{
					public const string AsString = "Instrument.Alignments.Optics.MdUHRpar4";
					public static string ToString() { return AsString; }
				}

				public static class MdUHRRem
				{
					public const string AsString = "Instrument.Alignments.Optics.MdUHRRem";
					public static string ToString() { return AsString; }
				}

				public static class MdVC0
				{
					/// <summary>
					/// Reflection reports nested types with '+' separators and the namespace
					/// included. So typeof(MdVC0).FullName is
					/// "CydaNex.Instrument+Alignments+Optics+MdVC0", while this key is
					/// "Instrument.Alignments.Optics.MdVC0"; one must be rewritten before the two
					/// can be compared.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdVC0";
					public static string ToString() { return AsString; }
				}

				public static class MdVExtrNominal
				{
					public const string AsString = "Instrument.Alignments.Optics.MdVExtrNominal";
					public static string ToString() { return AsString; }
				}

				public static class MdWDDef
				{
					public const string AsString = "Instrument.Alignments.Optics.MdWDDef";
					public static string ToString() { return AsString; }
				}

				public static class MdWobblerHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdWobblerHR";
					public static string ToString() { return AsString; }
				}

				public static class MdWobblerUHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdWobblerUHR";
					public static string ToString() { return AsString; }
				}

				public static class OctupoleDCExceptStigmatorIsEnabled
				{
					/// <summary>
					/// The name is 34 characters, so the key is 29 + 34 = 63. The
					/// OctupoleDCIsEnabled key shares its first 39 characters, through
					/// "OctupoleDC", then continues with "Is" instead of "Except", so neither key
					/// is a prefix of the other.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.OctupoleDCExceptStigmatorIsEnabled";
					public static string ToString() { return AsString; }
				}

				public static class OctupoleDCIsEnabled
				{
					public const string AsString = "Instrument.Alignments.Optics.OctupoleDCIsEnabled";
					public static string ToString() { return AsString; }
				}

				public static class PPSS
				{
					/// <summary>
					/// PPSS and PPST differ only in their last letter, which makes their keys the
					/// same length, 33 characters, and equal up to the final character.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.PPSS";
					public static string ToString() { return AsString; }
				}

				public static class PPST
				{
					/// <summary>
					/// The PPST key is a prefix of the PPST_Table and PPST_InvDerivative keys, so a
					/// StartsWith test on it matches all three. Full equality is needed to single
					/// one out.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.PPST";
					public static string ToString() { return AsString; }
				}

				public static class PPST_Table
				{
					public const string AsString = "Instrument.Alignments.Optics.PPST_Table";
					public static string ToString() { return AsString; }
				}

				public static class PPST_InvDerivative
				{
					public const string AsString = "Instrument.Alignments.Optics.PPST_InvDerivative";
					public static string ToString() { return AsString; }
				}

				public static class ProbeCurrent
				{
					public const string AsString = "Instrument.Alignments.Optics.ProbeCurrent";
					public static string ToString() { return AsString; }
				}

				public static class ProbeCurrentC
				{
					/// <summary>
					/// The same prefix relation holds here: the ProbeCurrent key starts
					/// ProbeCurrentC, ProbeCurrentCIndex and ProbeCurrentIndex. Likewise the
					/// ProbeCurrentC key starts ProbeCurrentCIndex.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.ProbeCurrentC";
					public static string ToString() { return AsString; }
				}

				public static class ProbeCurrentCIndex
				{
					public const string AsString = "Instrument.Alignments.Optics.ProbeCurrentCIndex";
					public static string ToString() { return AsString; }
				}

				public static class ProbeCurrentIndex
				{
					public const string AsString = "Instrument.Alignments.Optics.ProbeCurrentIndex";
					public static string ToString() { return AsString; }
				}

				public static class ShiftAngle
				{
					public const string AsString = "Instrument.Alignments.Optics.ShiftAngle";
					public static string ToString() { return AsString; }
				}

				public static class ScanRotation
				{
					public const string AsString = "Instrument.Alignments.Optics.ScanRotation";
					public static string ToString() { return AsString; }
				}

				public static class ShiftCorrAngleHRToUHR
				{
					public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleHRToUHR";
					public static string ToString() { return AsString; }
				}

				public static class ShiftCorrAngleUHR
				{
					public const string AsString = "Instrument.Alignments.Optics.ShiftCorrAngleUHR";
					public static string ToString() { return AsString; }
				}

				public static class SourceDeflDCIsEnabled
				{
					public const string AsString = "Instrument.Alignments.Optics.SourceDeflDCIsEnabled";
					public static string ToString() { return AsString; }
				}

				public static class SourceDeflACRotLX
				{
					public const string AsString = "Instrument.Alignments.Optics.SourceDeflACRotLX";
					public static string ToString() { return AsString; }
				}

				public static class SourceDeflACRotFY
				{
					public const string AsString = "Instrument.Alignments.Optics.SourceDeflACRotFY";
					public static string ToString() { return AsString; }
				}

				public static class SourceShiftTotal
				{
					public const string AsString = "Instrument.Alignments.Optics.SourceShiftTotal";
					public static string ToString() { return AsString; }
				}

				public static class SourceTiltTotal
				{
					public const string AsString = "Instrument.Alignments.Optics.SourceTiltTotal";
					public static string ToString() { return AsString; }
				}

				public static class sqrtHVRel
				{
					/// <summary>
					/// sqrtHVRel is the one class here whose name begins with a lowercase letter.
					/// Its key keeps that letter, so under the default case-sensitive comparison
					/// "...SqrtHVRel" is a different key.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.sqrtHVRel";
					public static string ToString() { return AsString; }
				}

				public static class SS_Table
				{
					public const string AsString = "Instrument.Alignments.Optics.SS_Table";
					public static string ToString() { return AsString; }
				}

				public static class Stigmator_Table_HR
				{
					/// <summary>
					/// Underscores in names such as Stigmator_Table_HR pass into the key unchanged,
					/// giving "Instrument.Alignments.Optics.Stigmator_Table_HR".
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.Stigmator_Table_HR";
					public static string ToString() { return AsString; }
				}

				public static class Stigmator_Table_UHR
				{
					public const string AsString = "Instrument.Alignments.Optics.Stigmator_Table_UHR";
					public static string ToString() { return AsString; }
				}

				public static class StigmatorWobblerXIsOn
				{
					/// <summary>
					/// The X and Y wobbler keys differ in one character each. The IsOn and
					/// Amplitude classes form two separate X/Y pairs with no shared code.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.StigmatorWobblerXIsOn";
					public static string ToString() { return AsString; }
				}

				public static class StigmatorWobblerYIsOn
				{
					public const string AsString = "Instrument.Alignments.Optics.StigmatorWobblerYIsOn";
					public static string ToString() { return AsString; }
				}

				public static class StigmatorWobblerXAmplitude
				{
					public const string AsString = "Instrument.Alignments.Optics.StigmatorWobblerXAmplitude";
					public static string ToString() { return AsString; }
				}

				public static class StigmatorWobblerYAmplitude
				{
					public const string AsString = "Instrument.Alignments.Optics.StigmatorWobblerYAmplitude";
					public static string ToString() { return AsString; }
				}

				public static class ST_Table
				{
					public const string AsString = "Instrument.Alignments.Optics.ST_Table";
					public static string ToString() { return AsString; }
				}

				public static class UHRLensIsEnabled
				{
					public const string AsString = "Instrument.Alignments.Optics.UHRLensIsEnabled";
					public static string ToString() { return AsString; }
				}

				public static class UHRLens_ManualControl
				{
					/// <summary>
					/// UHRLensIsEnabled joins its words directly, while the UHRLens_ManualControl
					/// and UHRLens_ManualExcitation keys put an underscore after UHRLens. A key
					/// built with the wrong joiner would not match.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.UHRLens_ManualControl";
					public static string ToString() { return AsString; }
				}

				public static class UHRLens_ManualExcitation
				{
					public const string AsString = "Instrument.Alignments.Optics.UHRLens_ManualExcitation";
					public static string ToString() { return AsString; }
				}

				public static class MdExcSat
				{
					/// <summary>
					/// The MdExcSat key is a prefix of the MdExcSatParC, MdExcSatParD and
					/// MdExcSatParE keys, so only full equality separates it from them.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdExcSat";
					public static string ToString() { return AsString; }
				}

				public static class MdExcSatParC
				{
					public const string AsString = "Instrument.Alignments.Optics.MdExcSatParC";
					public static string ToString() { return AsString; }
				}

				public static class MdExcSatParD
				{
					public const string AsString = "Instrument.Alignments.Optics.MdExcSatParD";
					public static string ToString() { return AsString; }
				}

				public static class MdExcSatParE
				{
					public const string AsString = "Instrument.Alignments.Optics.MdExcSatParE";
					public static string ToString() { return AsString; }
				}

				public static class MdImDistParA
				{
					public const string AsString = "Instrument.Alignments.Optics.MdImDistParA";
					public static string ToString() { return AsString; }
				}

				public static class MdImDistParB
				{
					public const string AsString = "Instrument.Alignments.Optics.MdImDistParB";
					public static string ToString() { return AsString; }
				}

				public static class UHRHysteresisEnabled
				{
					public const string AsString = "Instrument.Alignments.Optics.UHRHysteresisEnabled";
					public static string ToString() { return AsString; }
				}

				public static class UhrFocusCorrBTable
				{
					/// <summary>
					/// Here the letters are "Uhr", while UHRHysteresisEnabled above uses "UHR".
					/// With ordinal comparison those spellings are different keys, so each must be
					/// written exactly as shown.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.UhrFocusCorrBTable";
					public static string ToString() { return AsString; }
				}

				public static class UhrAutoRotCorrCTable
				{
					public const string AsString = "Instrument.Alignments.Optics.UhrAutoRotCorrCTable";
					public static string ToString() { return AsString; }
				}

				public static class UhrMagnCorrETable
				{
					public const string AsString = "Instrument.Alignments.Optics.UhrMagnCorrETable";
					public static string ToString() { return AsString; }
				}

				public static class Option
				{
					/// <summary>
					/// Option carries a key of its own, "Instrument.Alignments.Optics.Option",
					/// besides holding two nested classes. Its key is a prefix of both child keys.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.Option";
					public static string ToString() { return AsString; }

					public static class LargeBoreInstalled
					{
						/// <summary>
						/// Inside LargeBoreInstalled, the unqualified AsString in ToString finds
						/// this constant before Option.AsString, because lookup starts at the
						/// innermost class. So Option.LargeBoreInstalled.ToString() returns this
						/// 54-character key (29 + 7 for "Option." + 18), not the Option key.
						/// </summary>
						public const string AsString = "Instrument.Alignments.Optics.Option.LargeBoreInstalled";
						public static string ToString() { return AsString; }
					}

					public static class AreNewFilters
					{
						/// <summary>
						/// Same pattern one level down: 29 + 7 + 13 gives a 49-character key. It is
						/// reached in code as Optics.Option.AreNewFilters.
						/// </summary>
						public const string AsString = "Instrument.Alignments.Optics.Option.AreNewFilters";
						public static string ToString() { return AsString; }
					}
				}

				public static class MagCorrLX
				{
					/// <summary>
					/// MagCorrLX, LY, FX and FY spell the stem Mag, while MagnCorrHR and
					/// MagnCorrUHR below spell it Magn. The keys follow each spelling, so "MagCorr"
					/// and "MagnCorr" never match each other.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MagCorrLX";
					public static string ToString() { return AsString; }
				}

				public static class MagCorrLY
				{
					public const string AsString = "Instrument.Alignments.Optics.MagCorrLY";
					public static string ToString() { return AsString; }
				}

				public static class MagCorrFX
				{
					public const string AsString = "Instrument.Alignments.Optics.MagCorrFX";
					public static string ToString() { return AsString; }
				}

				public static class MagCorrFY
				{
					public const string AsString = "Instrument.Alignments.Optics.MagCorrFY";
					public static string ToString() { return AsString; }
				}

				public static class FBBController_ForceUnblank
				{
					/// <summary>
					/// FBBController_ForceUnblank keeps its underscore and mixed case in the key,
					/// which is 29 + 26 = 55 characters.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.FBBController_ForceUnblank";
					public static string ToString() { return AsString; }
				}

				public static class PolePieceConfig
				{
					public const string AsString = "Instrument.Alignments.Optics.PolePieceConfig";
					public static string ToString() { return AsString; }
				}

				public static class MagnCorrHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MagnCorrHR";
					public static string ToString() { return AsString; }
				}

				public static class MagnCorrUHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MagnCorrUHR";
					public static string ToString() { return AsString; }
				}

				public static class MdAutoRotCorrParC_UHR
				{
					/// <summary>
					/// The Md…Par classes below put the mode after an underscore, as in
					/// MdAutoRotCorrParC_UHR. This differs from keys like MdHRpar1, which put HR or
					/// UHR straight after Md.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdAutoRotCorrParC_UHR";
					public static string ToString() { return AsString; }
				}

				public static class MdFocusCorrParA_UHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdFocusCorrParA_UHR";
					public static string ToString() { return AsString; }
				}

				public static class MdFocusCorrParB0_HR
				{
					/// <summary>
					/// MdFocusCorrParB0_HR and MdFocusCorrParB1_HR carry an index before _HR, while
					/// MdFocusCorrParB_UHR has none. Their keys do not follow one scheme across the
					/// two modes.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdFocusCorrParB0_HR";
					public static string ToString() { return AsString; }
				}

				public static class MdFocusCorrParB1_HR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdFocusCorrParB1_HR";
					public static string ToString() { return AsString; }
				}

				public static class MdFocusCorrParB_UHR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdFocusCorrParB_UHR";
					public static string ToString() { return AsString; }
				}

				public static class MdMagnCorrParA_HR
				{
					/// <summary>
					/// MdMagnCorrParA_HR, B_HR and C_HR form a lettered set whose keys differ only
					/// in the letter before _HR.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParA_HR";
					public static string ToString() { return AsString; }
				}

				public static class MdMagnCorrParB_HR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParB_HR";
					public static string ToString() { return AsString; }
				}

				public static class MdMagnCorrParC_HR
				{
					public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParC_HR";
					public static string ToString() { return AsString; }
				}

				public static partial class MdMagnCorrParD0_UHR
				{
					/// <summary>
					/// Because the class is partial, this constant belongs to the merged class. A
					/// second AsString in any declaration of MdMagnCorrParD0_UHR would not compile.
					/// </summary>
					public const string AsString = "Instrument.Alignments.Optics.MdMagnCorrParD0_UHR";
				}
			}
		}
	}
}
