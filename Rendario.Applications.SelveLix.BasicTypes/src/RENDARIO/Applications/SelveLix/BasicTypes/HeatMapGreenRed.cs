/*
 * Builds a fixed 256-entry colour table for a heat-map palette labelled "Green-Red". The
 * constructor first runs the HeatMapGeneral constructor with false, then writes every slot of the
 * inherited ColourLookup from index 255 down to 0, each exactly once. The table runs from medium
 * green at 255, through pure yellow at 182 and pure red at 65, to dark red at 0. Code reading
 * ColourLookup by index gets a finished colour with no arithmetic at lookup time. Nothing else is
 * overridden, so everything beyond the name and the table comes from the base class.
 */
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes
{
	/// <summary>
	/// Heat Map using green for cold, red for hot
	/// </summary>
	public sealed class HeatMapGreenRed : HeatMapGeneral
	{
		#region Construction
		/// <summary>
		/// Initializes a new instance of the <see cref="HeatMapGreenRed"/> class.
		/// </summary>
		public HeatMapGreenRed() : base (false)
		{
			// Name is inherited and set here, after the base constructor has already run, so any
			// value the base assigned is replaced by this label.
			Name = "Green-Red";

			// The writes below assume ColourLookup already exists with at least 256 slots. The
			// base constructor runs before this body, so it must have created the table; otherwise
			// index 255 would be out of range or null. Color.FromArgb with three arguments gives
			// fully opaque colours, and every component here lies within 0 to 255 as that overload
			// requires. Index 255 is the green end, (0, 192, 0).
			ColourLookup[255] = Color.FromArgb(0, 192, 0);
			// From 255 down to 183, red climbs from 0 to 250 while green rises from 192 to 253,
			// moving from green toward yellow. Red's steps are uneven at first: 0, 19, 30, 38, 45
			// over the first five slots, then settling near 2 to 3 per slot, so the colour leaves
			// pure green quickly.
			ColourLookup[254] = Color.FromArgb(19, 193, 0);
			ColourLookup[253] = Color.FromArgb(30, 194, 0);
			ColourLookup[252] = Color.FromArgb(38, 195, 0);
			ColourLookup[251] = Color.FromArgb(45, 196, 0);
			ColourLookup[250] = Color.FromArgb(51, 197, 0);
			ColourLookup[249] = Color.FromArgb(56, 197, 0);
			ColourLookup[248] = Color.FromArgb(62, 198, 0);
			ColourLookup[247] = Color.FromArgb(66, 199, 0);
			ColourLookup[246] = Color.FromArgb(71, 200, 0);
			ColourLookup[245] = Color.FromArgb(75, 201, 0);
			ColourLookup[244] = Color.FromArgb(79, 202, 0);
			ColourLookup[243] = Color.FromArgb(83, 203, 0);
			ColourLookup[242] = Color.FromArgb(87, 204, 0);
			ColourLookup[241] = Color.FromArgb(90, 205, 0);
			ColourLookup[240] = Color.FromArgb(94, 206, 0);
			ColourLookup[239] = Color.FromArgb(97, 206, 0);
			ColourLookup[238] = Color.FromArgb(101, 207, 0);
			ColourLookup[237] = Color.FromArgb(104, 208, 0);
			ColourLookup[236] = Color.FromArgb(108, 209, 0);
			ColourLookup[235] = Color.FromArgb(111, 210, 0);
			ColourLookup[234] = Color.FromArgb(114, 211, 0);
			ColourLookup[233] = Color.FromArgb(117, 212, 0);
			ColourLookup[232] = Color.FromArgb(120, 213, 0);
			ColourLookup[231] = Color.FromArgb(123, 214, 0);
			ColourLookup[230] = Color.FromArgb(126, 214, 0);
			ColourLookup[229] = Color.FromArgb(129, 215, 0);
			ColourLookup[228] = Color.FromArgb(132, 216, 0);
			ColourLookup[227] = Color.FromArgb(135, 217, 0);
			ColourLookup[226] = Color.FromArgb(138, 218, 0);
			ColourLookup[225] = Color.FromArgb(141, 219, 0);
			// Mid-run the steps are steady. From 224 to 223, red gains 3 and green holds at 220;
			// at 222, red gains another 3 and green gains 1, giving (149, 221, 0).
			ColourLookup[224] = Color.FromArgb(143, 220, 0);
			ColourLookup[223] = Color.FromArgb(146, 220, 0);
			ColourLookup[222] = Color.FromArgb(149, 221, 0);
			ColourLookup[221] = Color.FromArgb(152, 222, 0);
			ColourLookup[220] = Color.FromArgb(155, 223, 0);
			ColourLookup[219] = Color.FromArgb(157, 224, 0);
			ColourLookup[218] = Color.FromArgb(160, 225, 0);
			ColourLookup[217] = Color.FromArgb(163, 226, 0);
			ColourLookup[216] = Color.FromArgb(165, 226, 0);
			ColourLookup[215] = Color.FromArgb(168, 227, 0);
			ColourLookup[214] = Color.FromArgb(171, 228, 0);
			ColourLookup[213] = Color.FromArgb(173, 229, 0);
			ColourLookup[212] = Color.FromArgb(176, 230, 0);
			ColourLookup[211] = Color.FromArgb(179, 231, 0);
			ColourLookup[210] = Color.FromArgb(181, 231, 0);
			ColourLookup[209] = Color.FromArgb(184, 232, 0);
			ColourLookup[208] = Color.FromArgb(187, 233, 0);
			ColourLookup[207] = Color.FromArgb(189, 234, 0);
			ColourLookup[206] = Color.FromArgb(192, 235, 0);
			ColourLookup[205] = Color.FromArgb(194, 236, 0);
			ColourLookup[204] = Color.FromArgb(197, 236, 0);
			ColourLookup[203] = Color.FromArgb(200, 237, 0);
			ColourLookup[202] = Color.FromArgb(202, 238, 0);
			ColourLookup[201] = Color.FromArgb(205, 239, 0);
			// At index 200 the colour is (207, 240, 0). Red has covered about four fifths of its
			// climb to 255, while green has gained 48 of the 63 it gains over this run.
			ColourLookup[200] = Color.FromArgb(207, 240, 0);
			ColourLookup[199] = Color.FromArgb(210, 241, 0);
			ColourLookup[198] = Color.FromArgb(212, 241, 0);
			ColourLookup[197] = Color.FromArgb(215, 242, 0);
			ColourLookup[196] = Color.FromArgb(217, 243, 0);
			ColourLookup[195] = Color.FromArgb(220, 244, 0);
			ColourLookup[194] = Color.FromArgb(222, 245, 0);
			ColourLookup[193] = Color.FromArgb(225, 245, 0);
			ColourLookup[192] = Color.FromArgb(227, 246, 0);
			ColourLookup[191] = Color.FromArgb(230, 247, 0);
			ColourLookup[190] = Color.FromArgb(232, 248, 0);
			ColourLookup[189] = Color.FromArgb(235, 249, 0);
			ColourLookup[188] = Color.FromArgb(238, 249, 0);
			ColourLookup[187] = Color.FromArgb(240, 250, 0);
			ColourLookup[186] = Color.FromArgb(243, 251, 0);
			ColourLookup[185] = Color.FromArgb(245, 252, 0);
			ColourLookup[184] = Color.FromArgb(248, 253, 0);
			// Index 183, (250, 253, 0), ends the first run. The next slot jumps to full yellow, +5
			// red and +2 green, rather than continuing the usual step.
			ColourLookup[183] = Color.FromArgb(250, 253, 0);
			// Index 182 is pure yellow, the only slot where red and green are both 255. It joins
			// the green-to-yellow run above it to the yellow-to-red run below it.
			ColourLookup[182] = Color.FromArgb(255, 255, 0);
			// From 181 down to 66, red stays at 255 and blue at 0, and only green falls, from 253
			// to 23. Most steps alternate between 1 and 2; for example, indices 181, 180 and 179
			// give green 253, 252 and 250.
			ColourLookup[181] = Color.FromArgb(255, 253, 0);
			ColourLookup[180] = Color.FromArgb(255, 252, 0);
			ColourLookup[179] = Color.FromArgb(255, 250, 0);
			ColourLookup[178] = Color.FromArgb(255, 249, 0);
			ColourLookup[177] = Color.FromArgb(255, 247, 0);
			ColourLookup[176] = Color.FromArgb(255, 246, 0);
			ColourLookup[175] = Color.FromArgb(255, 244, 0);
			ColourLookup[174] = Color.FromArgb(255, 243, 0);
			ColourLookup[173] = Color.FromArgb(255, 241, 0);
			ColourLookup[172] = Color.FromArgb(255, 240, 0);
			ColourLookup[171] = Color.FromArgb(255, 238, 0);
			ColourLookup[170] = Color.FromArgb(255, 237, 0);
			ColourLookup[169] = Color.FromArgb(255, 235, 0);
			ColourLookup[168] = Color.FromArgb(255, 234, 0);
			ColourLookup[167] = Color.FromArgb(255, 232, 0);
			ColourLookup[166] = Color.FromArgb(255, 231, 0);
			ColourLookup[165] = Color.FromArgb(255, 229, 0);
			ColourLookup[164] = Color.FromArgb(255, 228, 0);
			ColourLookup[163] = Color.FromArgb(255, 226, 0);
			ColourLookup[162] = Color.FromArgb(255, 224, 0);
			ColourLookup[161] = Color.FromArgb(255, 223, 0);
			ColourLookup[160] = Color.FromArgb(255, 221, 0);
			ColourLookup[159] = Color.FromArgb(255, 220, 0);
			ColourLookup[158] = Color.FromArgb(255, 218, 0);
			ColourLookup[157] = Color.FromArgb(255, 217, 0);
			ColourLookup[156] = Color.FromArgb(255, 215, 0);
			ColourLookup[155] = Color.FromArgb(255, 214, 0);
			ColourLookup[154] = Color.FromArgb(255, 212, 0);
			ColourLookup[153] = Color.FromArgb(255, 211, 0);
			ColourLookup[152] = Color.FromArgb(255, 209, 0);
			ColourLookup[151] = Color.FromArgb(255, 208, 0);
			// Halfway through the orange run, index 150 gives (255, 206, 0), still a warm yellow.
			// Green has lost only 47 of the 230 it sheds across this run.
			ColourLookup[150] = Color.FromArgb(255, 206, 0);
			ColourLookup[149] = Color.FromArgb(255, 204, 0);
			ColourLookup[148] = Color.FromArgb(255, 203, 0);
			ColourLookup[147] = Color.FromArgb(255, 201, 0);
			ColourLookup[146] = Color.FromArgb(255, 200, 0);
			ColourLookup[145] = Color.FromArgb(255, 198, 0);
			ColourLookup[144] = Color.FromArgb(255, 197, 0);
			ColourLookup[143] = Color.FromArgb(255, 195, 0);
			ColourLookup[142] = Color.FromArgb(255, 194, 0);
			ColourLookup[141] = Color.FromArgb(255, 192, 0);
			ColourLookup[140] = Color.FromArgb(255, 190, 0);
			ColourLookup[139] = Color.FromArgb(255, 189, 0);
			ColourLookup[138] = Color.FromArgb(255, 187, 0);
			ColourLookup[137] = Color.FromArgb(255, 186, 0);
			ColourLookup[136] = Color.FromArgb(255, 184, 0);
			ColourLookup[135] = Color.FromArgb(255, 183, 0);
			ColourLookup[134] = Color.FromArgb(255, 181, 0);
			ColourLookup[133] = Color.FromArgb(255, 179, 0);
			ColourLookup[132] = Color.FromArgb(255, 178, 0);
			ColourLookup[131] = Color.FromArgb(255, 176, 0);
			ColourLookup[130] = Color.FromArgb(255, 175, 0);
			ColourLookup[129] = Color.FromArgb(255, 173, 0);
			ColourLookup[128] = Color.FromArgb(255, 171, 0);
			ColourLookup[127] = Color.FromArgb(255, 170, 0);
			ColourLookup[126] = Color.FromArgb(255, 168, 0);
			ColourLookup[125] = Color.FromArgb(255, 165, 0);
			ColourLookup[124] = Color.FromArgb(255, 163, 0);
			ColourLookup[123] = Color.FromArgb(255, 162, 0);
			ColourLookup[122] = Color.FromArgb(255, 160, 0);
			ColourLookup[121] = Color.FromArgb(255, 158, 0);
			ColourLookup[120] = Color.FromArgb(255, 157, 0);
			ColourLookup[119] = Color.FromArgb(255, 155, 0);
			ColourLookup[118] = Color.FromArgb(255, 153, 0);
			ColourLookup[117] = Color.FromArgb(255, 152, 0);
			ColourLookup[116] = Color.FromArgb(255, 150, 0);
			ColourLookup[115] = Color.FromArgb(255, 148, 0);
			ColourLookup[114] = Color.FromArgb(255, 146, 0);
			ColourLookup[113] = Color.FromArgb(255, 145, 0);
			ColourLookup[112] = Color.FromArgb(255, 143, 0);
			ColourLookup[111] = Color.FromArgb(255, 141, 0);
			ColourLookup[110] = Color.FromArgb(255, 139, 0);
			ColourLookup[109] = Color.FromArgb(255, 138, 0);
			ColourLookup[108] = Color.FromArgb(255, 136, 0);
			ColourLookup[107] = Color.FromArgb(255, 134, 0);
			ColourLookup[106] = Color.FromArgb(255, 132, 0);
			ColourLookup[105] = Color.FromArgb(255, 130, 0);
			ColourLookup[104] = Color.FromArgb(255, 129, 0);
			ColourLookup[103] = Color.FromArgb(255, 127, 0);
			ColourLookup[102] = Color.FromArgb(255, 125, 0);
			ColourLookup[101] = Color.FromArgb(255, 123, 0);
			ColourLookup[100] = Color.FromArgb(255, 121, 0);
			ColourLookup[99] = Color.FromArgb(255, 119, 0);
			ColourLookup[98] = Color.FromArgb(255, 117, 0);
			ColourLookup[97] = Color.FromArgb(255, 115, 0);
			ColourLookup[96] = Color.FromArgb(255, 113, 0);
			ColourLookup[95] = Color.FromArgb(255, 111, 0);
			ColourLookup[94] = Color.FromArgb(255, 109, 0);
			ColourLookup[93] = Color.FromArgb(255, 107, 0);
			ColourLookup[92] = Color.FromArgb(255, 105, 0);
			ColourLookup[91] = Color.FromArgb(255, 103, 0);
			ColourLookup[90] = Color.FromArgb(255, 101, 0);
			ColourLookup[89] = Color.FromArgb(255, 99, 0);
			ColourLookup[88] = Color.FromArgb(255, 97, 0);
			// Below index 88 green falls faster, mostly 2 to 3 per slot, and the steps keep
			// widening toward the red end.
			ColourLookup[87] = Color.FromArgb(255, 94, 0);
			ColourLookup[86] = Color.FromArgb(255, 92, 0);
			ColourLookup[85] = Color.FromArgb(255, 90, 0);
			ColourLookup[84] = Color.FromArgb(255, 87, 0);
			ColourLookup[83] = Color.FromArgb(255, 85, 0);
			ColourLookup[82] = Color.FromArgb(255, 83, 0);
			ColourLookup[81] = Color.FromArgb(255, 80, 0);
			ColourLookup[80] = Color.FromArgb(255, 77, 0);
			ColourLookup[79] = Color.FromArgb(255, 75, 0);
			ColourLookup[78] = Color.FromArgb(255, 72, 0);
			ColourLookup[77] = Color.FromArgb(255, 69, 0);
			ColourLookup[76] = Color.FromArgb(255, 66, 0);
			ColourLookup[75] = Color.FromArgb(255, 63, 0);
			ColourLookup[74] = Color.FromArgb(255, 60, 0);
			ColourLookup[73] = Color.FromArgb(255, 57, 0);
			// Green's steps widen further here: 53, 49, 45, 41, 36, 30 and 23 across indices 72 to
			// 66, so the last of the orange fades quickly.
			ColourLookup[72] = Color.FromArgb(255, 53, 0);
			ColourLookup[71] = Color.FromArgb(255, 49, 0);
			ColourLookup[70] = Color.FromArgb(255, 45, 0);
			ColourLookup[69] = Color.FromArgb(255, 41, 0);
			ColourLookup[68] = Color.FromArgb(255, 36, 0);
			ColourLookup[67] = Color.FromArgb(255, 30, 0);
			ColourLookup[66] = Color.FromArgb(255, 23, 0);
			// Index 65 is pure red (255, 0, 0), reached by dropping green from 23 straight to 0.
			// It is the brightest slot of the red end.
			ColourLookup[65] = Color.FromArgb(255, 0, 0);
			// From 64 down to 0, green stays at 0 and red falls from 253 to 131. The step is 2 per
			// slot for most of the run, with an occasional 1 (index 37 to 36 goes from 199 to
			// 198), which darkens the red toward maroon.
			ColourLookup[64] = Color.FromArgb(253, 0, 0);
			ColourLookup[63] = Color.FromArgb(251, 0, 0);
			ColourLookup[62] = Color.FromArgb(249, 0, 0);
			// Blue enters here at 1. Further down the run it rises to 3 by index 39 and falls back
			// to 0 at index 0; at no more than 3 out of 255, it barely tints the red.
			ColourLookup[61] = Color.FromArgb(247, 0, 1);
			ColourLookup[60] = Color.FromArgb(245, 0, 1);
			ColourLookup[59] = Color.FromArgb(243, 0, 1);
			ColourLookup[58] = Color.FromArgb(241, 0, 1);
			ColourLookup[57] = Color.FromArgb(239, 0, 1);
			ColourLookup[56] = Color.FromArgb(237, 0, 1);
			ColourLookup[55] = Color.FromArgb(235, 0, 1);
			ColourLookup[54] = Color.FromArgb(233, 0, 1);
			ColourLookup[53] = Color.FromArgb(231, 0, 1);
			ColourLookup[52] = Color.FromArgb(229, 0, 2);
			ColourLookup[51] = Color.FromArgb(227, 0, 2);
			ColourLookup[50] = Color.FromArgb(225, 0, 2);
			ColourLookup[49] = Color.FromArgb(223, 0, 2);
			ColourLookup[48] = Color.FromArgb(221, 0, 2);
			ColourLookup[47] = Color.FromArgb(219, 0, 2);
			ColourLookup[46] = Color.FromArgb(217, 0, 2);
			ColourLookup[45] = Color.FromArgb(215, 0, 2);
			ColourLookup[44] = Color.FromArgb(213, 0, 2);
			ColourLookup[43] = Color.FromArgb(211, 0, 2);
			ColourLookup[42] = Color.FromArgb(209, 0, 2);
			ColourLookup[41] = Color.FromArgb(207, 0, 2);
			ColourLookup[40] = Color.FromArgb(205, 0, 2);
			// Blue reaches its peak of 3 here and holds it through index 12.
			ColourLookup[39] = Color.FromArgb(203, 0, 3);
			ColourLookup[38] = Color.FromArgb(201, 0, 3);
			ColourLookup[37] = Color.FromArgb(199, 0, 3);
			ColourLookup[36] = Color.FromArgb(198, 0, 3);
			ColourLookup[35] = Color.FromArgb(196, 0, 3);
			ColourLookup[34] = Color.FromArgb(194, 0, 3);
			ColourLookup[33] = Color.FromArgb(192, 0, 3);
			ColourLookup[32] = Color.FromArgb(190, 0, 3);
			ColourLookup[31] = Color.FromArgb(188, 0, 3);
			ColourLookup[30] = Color.FromArgb(186, 0, 3);
			ColourLookup[29] = Color.FromArgb(184, 0, 3);
			ColourLookup[28] = Color.FromArgb(182, 0, 3);
			ColourLookup[27] = Color.FromArgb(180, 0, 3);
			ColourLookup[26] = Color.FromArgb(178, 0, 3);
			ColourLookup[25] = Color.FromArgb(177, 0, 3);
			ColourLookup[24] = Color.FromArgb(175, 0, 3);
			ColourLookup[23] = Color.FromArgb(173, 0, 3);
			ColourLookup[22] = Color.FromArgb(171, 0, 3);
			ColourLookup[21] = Color.FromArgb(169, 0, 3);
			ColourLookup[20] = Color.FromArgb(167, 0, 3);
			ColourLookup[19] = Color.FromArgb(165, 0, 3);
			ColourLookup[18] = Color.FromArgb(163, 0, 3);
			ColourLookup[17] = Color.FromArgb(162, 0, 3);
			ColourLookup[16] = Color.FromArgb(160, 0, 3);
			ColourLookup[15] = Color.FromArgb(158, 0, 3);
			ColourLookup[14] = Color.FromArgb(156, 0, 3);
			ColourLookup[13] = Color.FromArgb(154, 0, 3);
			ColourLookup[12] = Color.FromArgb(152, 0, 3);
			// Blue drops back to 2 from this index and to 1 from index 4.
			ColourLookup[11] = Color.FromArgb(150, 0, 2);
			ColourLookup[10] = Color.FromArgb(149, 0, 2);
			ColourLookup[9] = Color.FromArgb(147, 0, 2);
			ColourLookup[8] = Color.FromArgb(145, 0, 2);
			ColourLookup[7] = Color.FromArgb(143, 0, 2);
			ColourLookup[6] = Color.FromArgb(141, 0, 2);
			ColourLookup[5] = Color.FromArgb(140, 0, 2);
			ColourLookup[4] = Color.FromArgb(138, 0, 1);
			ColourLookup[3] = Color.FromArgb(136, 0, 1);
			ColourLookup[2] = Color.FromArgb(134, 0, 1);
			ColourLookup[1] = Color.FromArgb(132, 0, 1);
			// Index 0 is the darkest slot, (131, 0, 0), roughly half the red of index 65 and with
			// no blue. It closes the table, so every index from 0 to 255 has now been written
			// exactly once; a repeated index anywhere above would silently replace an earlier
			// colour and leave another slot unwritten.
			ColourLookup[0] = Color.FromArgb(131, 0, 0);
		}
		#endregion
	}
}
