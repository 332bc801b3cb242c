/*
 * Builds a fixed heat-map colour scheme by filling entries 0 through 255 of the inherited
 * ColourLookup with fully opaque colours. The ramp starts at a dark navy and passes through pure
 * blue, cyan, pure green, yellow, red and magenta before ending at a dark purple. Each pure hue
 * sits at a single index, and the entries between two of them mostly move one channel at a time.
 * All the work happens in the constructor: the base constructor runs first with false, then Name
 * is set, then the table is written in index order. The class declares no fields or methods of its
 * own, so any code reading ColourLookup by index sees the colours assigned here.
 */
using System.Drawing;
using System.Numerics;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Rendario.Applications.SelveLix.BasicTypes
{
	/// <summary>
	/// Sealed, so no subclass constructor can run after this one and rewrite entries. The palette
	/// is changed only by editing the assignments in the constructor below.
	/// </summary>
	public sealed class HeatMapHighContrast : HeatMapGeneral
	{
		/// <summary>
		/// The only argument passed to the base constructor is false. C# runs that base constructor
		/// to completion before any line of this body, so any value the base leaves in ColourLookup
		/// at indices 0 through 255 is overwritten here. The base must provide a ColourLookup that
		/// accepts every index from 0 to 255. Each of those indices is written exactly once, in
		/// ascending order, with the three-argument Color.FromArgb, which gives an alpha of 255.
		/// </summary>
		public HeatMapHighContrast()
		: base( false )
		{
			// Set before the table is filled, although the two steps do not depend on each other.
			// The string is the only thing besides the colour table that sets this scheme apart
			// from the other HeatMapGeneral objects.
			Name = "High Contrast";

			// First segment, indices 0 to 26. Blue climbs by about five per index, from 112 to
			// 244, while red stays between 25 and 27 and green near 25, before both fall to 8 and
			// 5. The lowest indices are therefore dark and faintly grey rather than fully
			// saturated.
			ColourLookup[  0] = Color.FromArgb( 25,  25, 112 );
			ColourLookup[  1] = Color.FromArgb( 25,  25, 117 );
			ColourLookup[  2] = Color.FromArgb( 26,  25, 121 );
			ColourLookup[  3] = Color.FromArgb( 26,  25, 126 );
			ColourLookup[  4] = Color.FromArgb( 27,  25, 131 );
			ColourLookup[  5] = Color.FromArgb( 27,  25, 136 );
			ColourLookup[  6] = Color.FromArgb( 27,  25, 141 );
			ColourLookup[  7] = Color.FromArgb( 27,  25, 146 );
			ColourLookup[  8] = Color.FromArgb( 27,  24, 151 );
			ColourLookup[  9] = Color.FromArgb( 27,  24, 156 );
			ColourLookup[ 10] = Color.FromArgb( 27,  24, 161 );
			ColourLookup[ 11] = Color.FromArgb( 27,  24, 166 );
			ColourLookup[ 12] = Color.FromArgb( 27,  23, 171 );
			ColourLookup[ 13] = Color.FromArgb( 26,  23, 176 );
			ColourLookup[ 14] = Color.FromArgb( 26,  22, 181 );
			ColourLookup[ 15] = Color.FromArgb( 25,  21, 186 );
			ColourLookup[ 16] = Color.FromArgb( 25,  21, 191 );
			ColourLookup[ 17] = Color.FromArgb( 24,  20, 196 );
			ColourLookup[ 18] = Color.FromArgb( 23,  19, 202 );
			ColourLookup[ 19] = Color.FromArgb( 22,  18, 207 );
			ColourLookup[ 20] = Color.FromArgb( 21,  17, 212 );
			ColourLookup[ 21] = Color.FromArgb( 20,  15, 217 );
			ColourLookup[ 22] = Color.FromArgb( 18,  14, 223 );
			ColourLookup[ 23] = Color.FromArgb( 16,  12, 228 );
			ColourLookup[ 24] = Color.FromArgb( 14,  10, 233 );
			ColourLookup[ 25] = Color.FromArgb( 11,   8, 239 );
			ColourLookup[ 26] = Color.FromArgb(  8,   5, 244 );
			// First anchor, pure blue. Red and green drop straight from 8 and 5 at index 26 to 0
			// here, and blue jumps by 11 instead of the usual five.
			ColourLookup[ 27] = Color.FromArgb(  0,   0, 255 );
			// Second segment, indices 28 to 96. Blue holds at 255 and green rises by about three
			// per index, from 13 to 249. Red climbs alongside green up to 88 around index 64, then
			// falls again, so the middle of the blue-to-cyan run is lighter than either end.
			ColourLookup[ 28] = Color.FromArgb( 14,  13, 255 );
			ColourLookup[ 29] = Color.FromArgb( 23,  22, 255 );
			ColourLookup[ 30] = Color.FromArgb( 30,  29, 255 );
			ColourLookup[ 31] = Color.FromArgb( 35,  35, 255 );
			ColourLookup[ 32] = Color.FromArgb( 40,  40, 255 );
			ColourLookup[ 33] = Color.FromArgb( 44,  45, 255 );
			ColourLookup[ 34] = Color.FromArgb( 47,  50, 255 );
			ColourLookup[ 35] = Color.FromArgb( 51,  54, 255 );
			ColourLookup[ 36] = Color.FromArgb( 54,  58, 255 );
			ColourLookup[ 37] = Color.FromArgb( 56,  62, 255 );
			ColourLookup[ 38] = Color.FromArgb( 59,  66, 255 );
			ColourLookup[ 39] = Color.FromArgb( 61,  70, 255 );
			ColourLookup[ 40] = Color.FromArgb( 63,  73, 255 );
			ColourLookup[ 41] = Color.FromArgb( 65,  77, 255 );
			ColourLookup[ 42] = Color.FromArgb( 67,  81, 255 );
			ColourLookup[ 43] = Color.FromArgb( 69,  84, 255 );
			ColourLookup[ 44] = Color.FromArgb( 71,  87, 255 );
			ColourLookup[ 45] = Color.FromArgb( 72,  91, 255 );
			ColourLookup[ 46] = Color.FromArgb( 74,  94, 255 );
			ColourLookup[ 47] = Color.FromArgb( 75,  97, 255 );
			ColourLookup[ 48] = Color.FromArgb( 77, 101, 255 );
			ColourLookup[ 49] = Color.FromArgb( 78, 104, 255 );
			ColourLookup[ 50] = Color.FromArgb( 79, 107, 255 );
			ColourLookup[ 51] = Color.FromArgb( 80, 110, 255 );
			ColourLookup[ 52] = Color.FromArgb( 81, 114, 255 );
			ColourLookup[ 53] = Color.FromArgb( 82, 117, 255 );
			ColourLookup[ 54] = Color.FromArgb( 83, 120, 255 );
			ColourLookup[ 55] = Color.FromArgb( 84, 123, 255 );
			ColourLookup[ 56] = Color.FromArgb( 84, 126, 255 );
			ColourLookup[ 57] = Color.FromArgb( 85, 129, 255 );
			ColourLookup[ 58] = Color.FromArgb( 86, 132, 255 );
			ColourLookup[ 59] = Color.FromArgb( 86, 135, 255 );
			ColourLookup[ 60] = Color.FromArgb( 86, 139, 255 );
			ColourLookup[ 61] = Color.FromArgb( 87, 142, 255 );
			ColourLookup[ 62] = Color.FromArgb( 87, 145, 255 );
			ColourLookup[ 63] = Color.FromArgb( 87, 148, 255 );
			// Worked value: index 64 is (88, 151, 255), close to the top of the red rise and about
			// halfway through green's climb toward 255.
			ColourLookup[ 64] = Color.FromArgb( 88, 151, 255 );
			ColourLookup[ 65] = Color.FromArgb( 88, 154, 255 );
			ColourLookup[ 66] = Color.FromArgb( 88, 157, 255 );
			ColourLookup[ 67] = Color.FromArgb( 88, 160, 255 );
			ColourLookup[ 68] = Color.FromArgb( 88, 163, 255 );
			ColourLookup[ 69] = Color.FromArgb( 87, 166, 255 );
			ColourLookup[ 70] = Color.FromArgb( 87, 169, 255 );
			ColourLookup[ 71] = Color.FromArgb( 87, 172, 255 );
			ColourLookup[ 72] = Color.FromArgb( 86, 175, 255 );
			ColourLookup[ 73] = Color.FromArgb( 86, 178, 255 );
			ColourLookup[ 74] = Color.FromArgb( 85, 181, 255 );
			ColourLookup[ 75] = Color.FromArgb( 85, 184, 255 );
			ColourLookup[ 76] = Color.FromArgb( 84, 188, 255 );
			ColourLookup[ 77] = Color.FromArgb( 83, 191, 255 );
			ColourLookup[ 78] = Color.FromArgb( 82, 194, 255 );
			ColourLookup[ 79] = Color.FromArgb( 81, 197, 255 );
			ColourLookup[ 80] = Color.FromArgb( 80, 200, 255 );
			ColourLookup[ 81] = Color.FromArgb( 78, 203, 255 );
			ColourLookup[ 82] = Color.FromArgb( 77, 206, 255 );
			ColourLookup[ 83] = Color.FromArgb( 75, 209, 255 );
			ColourLookup[ 84] = Color.FromArgb( 74, 212, 255 );
			ColourLookup[ 85] = Color.FromArgb( 72, 215, 255 );
			ColourLookup[ 86] = Color.FromArgb( 70, 218, 255 );
			ColourLookup[ 87] = Color.FromArgb( 68, 221, 255 );
			ColourLookup[ 88] = Color.FromArgb( 65, 224, 255 );
			ColourLookup[ 89] = Color.FromArgb( 62, 227, 255 );
			ColourLookup[ 90] = Color.FromArgb( 59, 230, 255 );
			ColourLookup[ 91] = Color.FromArgb( 56, 233, 255 );
			ColourLookup[ 92] = Color.FromArgb( 52, 236, 255 );
			ColourLookup[ 93] = Color.FromArgb( 48, 240, 255 );
			ColourLookup[ 94] = Color.FromArgb( 43, 243, 255 );
			ColourLookup[ 95] = Color.FromArgb( 37, 246, 255 );
			ColourLookup[ 96] = Color.FromArgb( 29, 249, 255 );
			// Anchor, cyan. As at index 27, red falls to 0 in one step (from 29 at index 96),
			// which makes this entry stand out from its neighbours.
			ColourLookup[ 97] = Color.FromArgb(  0, 255, 255 );
			// Third segment, indices 98 to 121. Green holds at 255 and blue falls from 247 to 51,
			// slowly at first and then faster. Red rises to 70 around indices 108 to 110 and then
			// sinks back to 33.
			ColourLookup[ 98] = Color.FromArgb( 26, 255, 247 );
			ColourLookup[ 99] = Color.FromArgb( 38, 255, 240 );
			ColourLookup[100] = Color.FromArgb( 46, 255, 232 );
			ColourLookup[101] = Color.FromArgb( 52, 255, 225 );
			ColourLookup[102] = Color.FromArgb( 57, 255, 217 );
			ColourLookup[103] = Color.FromArgb( 61, 255, 210 );
			ColourLookup[104] = Color.FromArgb( 64, 255, 202 );
			ColourLookup[105] = Color.FromArgb( 66, 255, 194 );
			ColourLookup[106] = Color.FromArgb( 68, 255, 187 );
			ColourLookup[107] = Color.FromArgb( 69, 255, 179 );
			ColourLookup[108] = Color.FromArgb( 70, 255, 171 );
			ColourLookup[109] = Color.FromArgb( 70, 255, 163 );
			ColourLookup[110] = Color.FromArgb( 70, 255, 156 );
			ColourLookup[111] = Color.FromArgb( 69, 255, 148 );
			ColourLookup[112] = Color.FromArgb( 68, 255, 140 );
			ColourLookup[113] = Color.FromArgb( 67, 255, 131 );
			ColourLookup[114] = Color.FromArgb( 65, 255, 123 );
			ColourLookup[115] = Color.FromArgb( 62, 255, 115 );
			ColourLookup[116] = Color.FromArgb( 60, 255, 106 );
			ColourLookup[117] = Color.FromArgb( 56, 255,  96 );
			ColourLookup[118] = Color.FromArgb( 52, 255,  87 );
			ColourLookup[119] = Color.FromArgb( 47, 255,  76 );
			ColourLookup[120] = Color.FromArgb( 41, 255,  65 );
			ColourLookup[121] = Color.FromArgb( 33, 255,  51 );
			// Anchor, pure green. Red and blue both reach 0 here.
			ColourLookup[122] = Color.FromArgb(  0, 255,   0 );
			// Fourth segment, indices 123 to 139. Red rises from 55 to 239 with green at 255 and
			// blue at 0. The steps shrink from 23 at the start to about 8 near the end.
			ColourLookup[123] = Color.FromArgb( 55, 255,   0 );
			ColourLookup[124] = Color.FromArgb( 78, 255,   0 );
			ColourLookup[125] = Color.FromArgb( 96, 255,   0 );
			ColourLookup[126] = Color.FromArgb(111, 255,   0 );
			ColourLookup[127] = Color.FromArgb(125, 255,   0 );
			ColourLookup[128] = Color.FromArgb(137, 255,   0 );
			ColourLookup[129] = Color.FromArgb(148, 255,   0 );
			ColourLookup[130] = Color.FromArgb(159, 255,   0 );
			ColourLookup[131] = Color.FromArgb(169, 255,   0 );
			ColourLookup[132] = Color.FromArgb(179, 255,   0 );
			ColourLookup[133] = Color.FromArgb(188, 255,   0 );
			ColourLookup[134] = Color.FromArgb(197, 255,   0 );
			ColourLookup[135] = Color.FromArgb(206, 255,   0 );
			ColourLookup[136] = Color.FromArgb(214, 255,   0 );
			ColourLookup[137] = Color.FromArgb(223, 255,   0 );
			ColourLookup[138] = Color.FromArgb(231, 255,   0 );
			ColourLookup[139] = Color.FromArgb(239, 255,   0 );
			// Anchor, yellow. Red jumps 16 from index 139's 239 to reach 255.
			ColourLookup[140] = Color.FromArgb(255, 255,   0 );
			// Fifth segment, indices 141 to 184. Red holds at 255, blue at 0, and green falls from
			// 251 to 41. The fall runs about four per index at first and then widens to 11 by
			// index 184.
			ColourLookup[141] = Color.FromArgb(255, 251,   0 );
			ColourLookup[142] = Color.FromArgb(255, 247,   0 );
			ColourLookup[143] = Color.FromArgb(255, 243,   0 );
			ColourLookup[144] = Color.FromArgb(255, 240,   0 );
			ColourLookup[145] = Color.FromArgb(255, 236,   0 );
			ColourLookup[146] = Color.FromArgb(255, 232,   0 );
			ColourLookup[147] = Color.FromArgb(255, 228,   0 );
			ColourLookup[148] = Color.FromArgb(255, 224,   0 );
			ColourLookup[149] = Color.FromArgb(255, 220,   0 );
			ColourLookup[150] = Color.FromArgb(255, 216,   0 );
			ColourLookup[151] = Color.FromArgb(255, 213,   0 );
			ColourLookup[152] = Color.FromArgb(255, 209,   0 );
			ColourLookup[153] = Color.FromArgb(255, 205,   0 );
			ColourLookup[154] = Color.FromArgb(255, 201,   0 );
			ColourLookup[155] = Color.FromArgb(255, 197,   0 );
			ColourLookup[156] = Color.FromArgb(255, 193,   0 );
			ColourLookup[157] = Color.FromArgb(255, 189,   0 );
			ColourLookup[158] = Color.FromArgb(255, 185,   0 );
			ColourLookup[159] = Color.FromArgb(255, 181,   0 );
			ColourLookup[160] = Color.FromArgb(255, 177,   0 );
			ColourLookup[161] = Color.FromArgb(255, 173,   0 );
			ColourLookup[162] = Color.FromArgb(255, 165,   0 );
			ColourLookup[163] = Color.FromArgb(255, 161,   0 );
			ColourLookup[164] = Color.FromArgb(255, 157,   0 );
			ColourLookup[165] = Color.FromArgb(255, 152,   0 );
			ColourLookup[166] = Color.FromArgb(255, 148,   0 );
			ColourLookup[167] = Color.FromArgb(255, 144,   0 );
			ColourLookup[168] = Color.FromArgb(255, 139,   0 );
			ColourLookup[169] = Color.FromArgb(255, 134,   0 );
			ColourLookup[170] = Color.FromArgb(255, 130,   0 );
			ColourLookup[171] = Color.FromArgb(255, 125,   0 );
			ColourLookup[172] = Color.FromArgb(255, 120,   0 );
			ColourLookup[173] = Color.FromArgb(255, 115,   0 );
			ColourLookup[174] = Color.FromArgb(255, 110,   0 );
			ColourLookup[175] = Color.FromArgb(255, 105,   0 );
			ColourLookup[176] = Color.FromArgb(255, 100,   0 );
			ColourLookup[177] = Color.FromArgb(255,  94,   0 );
			ColourLookup[178] = Color.FromArgb(255,  88,   0 );
			ColourLookup[179] = Color.FromArgb(255,  82,   0 );
			ColourLookup[180] = Color.FromArgb(255,  76,   0 );
			ColourLookup[181] = Color.FromArgb(255,  68,   0 );
			ColourLookup[182] = Color.FromArgb(255,  61,   0 );
			ColourLookup[183] = Color.FromArgb(255,  52,   0 );
			ColourLookup[184] = Color.FromArgb(255,  41,   0 );
			// Anchor, pure red. Green drops from 41 at index 184 straight to 0.
			ColourLookup[185] = Color.FromArgb(255,   0,   0 );
			// Sixth segment, indices 186 to 213. Red holds at 255 and green at 0, while blue rises
			// from 18 to 238 in steps of roughly eight.
			ColourLookup[186] = Color.FromArgb(255,   0,  18 );
			ColourLookup[187] = Color.FromArgb(255,   0,  30 );
			ColourLookup[188] = Color.FromArgb(255,   0,  40 );
			ColourLookup[189] = Color.FromArgb(255,   0,  49 );
			ColourLookup[190] = Color.FromArgb(255,   0,  57 );
			ColourLookup[191] = Color.FromArgb(255,   0,  65 );
			ColourLookup[192] = Color.FromArgb(255,   0,  73 );
			ColourLookup[193] = Color.FromArgb(255,   0,  81 );
			ColourLookup[194] = Color.FromArgb(255,   0,  88 );
			ColourLookup[195] = Color.FromArgb(255,   0,  96 );
			ColourLookup[196] = Color.FromArgb(255,   0, 104 );
			ColourLookup[197] = Color.FromArgb(255,   0, 111 );
			ColourLookup[198] = Color.FromArgb(255,   0, 119 );
			ColourLookup[199] = Color.FromArgb(255,   0, 127 );
			ColourLookup[200] = Color.FromArgb(255,   0, 135 );
			ColourLookup[201] = Color.FromArgb(255,   0, 142 );
			ColourLookup[202] = Color.FromArgb(255,   0, 150 );
			ColourLookup[203] = Color.FromArgb(255,   0, 158 );
			ColourLookup[204] = Color.FromArgb(255,   0, 166 );
			ColourLookup[205] = Color.FromArgb(255,   0, 174 );
			ColourLookup[206] = Color.FromArgb(255,   0, 182 );
			ColourLookup[207] = Color.FromArgb(255,   0, 190 );
			ColourLookup[208] = Color.FromArgb(255,   0, 198 );
			ColourLookup[209] = Color.FromArgb(255,   0, 206 );
			ColourLookup[210] = Color.FromArgb(255,   0, 214 );
			ColourLookup[211] = Color.FromArgb(255,   0, 222 );
			ColourLookup[212] = Color.FromArgb(255,   0, 230 );
			ColourLookup[213] = Color.FromArgb(255,   0, 238 );
			// Anchor, magenta, the last fully saturated entry. After this both remaining channels
			// darken together.
			ColourLookup[214] = Color.FromArgb(255,   0, 255 );
			// Final segment, indices 215 to 255. Green stays 0 while red falls about five and blue
			// about four per index. Worked values: index 214 is (255, 0, 255), index 215 is (250,
			// 0, 251), and by index 240 the colour has reached (118, 0, 153).
			ColourLookup[215] = Color.FromArgb(250,   0, 251 );
			ColourLookup[216] = Color.FromArgb(244,   0, 247 );
			ColourLookup[217] = Color.FromArgb(239,   0, 243 );
			ColourLookup[218] = Color.FromArgb(233,   0, 239 );
			ColourLookup[219] = Color.FromArgb(228,   0, 235 );
			ColourLookup[220] = Color.FromArgb(222,   0, 231 );
			ColourLookup[221] = Color.FromArgb(217,   0, 227 );
			ColourLookup[222] = Color.FromArgb(212,   0, 223 );
			ColourLookup[223] = Color.FromArgb(206,   0, 219 );
			ColourLookup[224] = Color.FromArgb(201,   0, 215 );
			ColourLookup[225] = Color.FromArgb(196,   0, 211 );
			ColourLookup[226] = Color.FromArgb(190,   0, 207 );
			ColourLookup[227] = Color.FromArgb(185,   0, 203 );
			ColourLookup[228] = Color.FromArgb(180,   0, 199 );
			ColourLookup[229] = Color.FromArgb(175,   0, 195 );
			ColourLookup[230] = Color.FromArgb(169,   0, 191 );
			ColourLookup[231] = Color.FromArgb(164,   0, 187 );
			ColourLookup[232] = Color.FromArgb(159,   0, 183 );
			ColourLookup[233] = Color.FromArgb(154,   0, 179 );
			ColourLookup[234] = Color.FromArgb(149,   0, 176 );
			ColourLookup[235] = Color.FromArgb(144,   0, 172 );
			ColourLookup[236] = Color.FromArgb(139,   0, 168 );
			ColourLookup[237] = Color.FromArgb(133,   0, 164 );
			ColourLookup[238] = Color.FromArgb(128,   0, 160 );
			ColourLookup[239] = Color.FromArgb(123,   0, 157 );
			ColourLookup[240] = Color.FromArgb(118,   0, 153 );
			ColourLookup[241] = Color.FromArgb(113,   0, 149 );
			ColourLookup[242] = Color.FromArgb(108,   0, 146 );
			ColourLookup[243] = Color.FromArgb(103,   0, 142 );
			ColourLookup[244] = Color.FromArgb( 98,   0, 138 );
			ColourLookup[245] = Color.FromArgb( 93,   0, 134 );
			ColourLookup[246] = Color.FromArgb( 89,   0, 131 );
			ColourLookup[247] = Color.FromArgb( 84,   0, 127 );
			ColourLookup[248] = Color.FromArgb( 79,   0, 124 );
			ColourLookup[249] = Color.FromArgb( 74,   0, 120 );
			ColourLookup[250] = Color.FromArgb( 69,   0, 116 );
			ColourLookup[251] = Color.FromArgb( 64,   0, 113 );
			ColourLookup[252] = Color.FromArgb( 59,   0, 109 );
			ColourLookup[253] = Color.FromArgb( 54,   0, 106 );
			ColourLookup[254] = Color.FromArgb( 48,   0, 102 );
			// Highest index written. Nothing above 255 is set by this constructor, so the dark
			// purple here is the far end of the scale, while index 0's dark navy is the near end.
			ColourLookup[255] = Color.FromArgb( 43,   0,  99 );
		}
	}	
}
