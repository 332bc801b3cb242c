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
			// This is the display name given to the base class for the scale. The constructor
			// passes false to the base constructor and then overwrites every entry of
			// ColourLookup, so every colour in the table comes from the values set below.
			Name = "Green-Red";

			// The table runs from green at index 255 down to dark red at index 0, so higher values
			// map to green and lower values map to red. The class summary calls green cold and red
			// hot. Each index from 0 to 255 is written exactly once and nothing reads the table
			// here, so the descending order of the assignments is only layout and does not affect
			// the result. The three-argument FromArgb gives a fully opaque colour, and any channel
			// outside 0 to 255 throws ArgumentException when the constructor runs.
			ColourLookup[255] = Color.FromArgb((int) (0), (int) (192), (int) (0));
			// Red climbs steeply at first and then flattens out: 0, 19, 30, 38, 45 over the first
			// steps against about 2 to 3 per step near index 183. Green moves only about one step
			// per index, from 192 to 253. Over the 73 entries from 255 to 183, red rises by 250
			// and green by 61. Editing one value by hand can leave a visible kink in the gradient.
			ColourLookup[254] = Color.FromArgb((int) (19), (int) (193), (int) (0));
			ColourLookup[253] = Color.FromArgb((int) (30), (int) (194), (int) (0));
			ColourLookup[252] = Color.FromArgb((int) (38), (int) (195), (int) (0));
			ColourLookup[251] = Color.FromArgb((int) (45), (int) (196), (int) (0));
			ColourLookup[250] = Color.FromArgb((int) (51), (int) (197), (int) (0));
			ColourLookup[249] = Color.FromArgb((int) (56), (int) (197), (int) (0));
			ColourLookup[248] = Color.FromArgb((int) (62), (int) (198), (int) (0));
			ColourLookup[247] = Color.FromArgb((int) (66), (int) (199), (int) (0));
			ColourLookup[246] = Color.FromArgb((int) (71), (int) (200), (int) (0));
			ColourLookup[245] = Color.FromArgb((int) (75), (int) (201), (int) (0));
			ColourLookup[244] = Color.FromArgb((int) (79), (int) (202), (int) (0));
			ColourLookup[243] = Color.FromArgb((int) (83), (int) (203), (int) (0));
			ColourLookup[242] = Color.FromArgb((int) (87), (int) (204), (int) (0));
			ColourLookup[241] = Color.FromArgb((int) (90), (int) (205), (int) (0));
			ColourLookup[240] = Color.FromArgb((int) (94), (int) (206), (int) (0));
			ColourLookup[239] = Color.FromArgb((int) (97), (int) (206), (int) (0));
			ColourLookup[238] = Color.FromArgb((int) (101), (int) (207), (int) (0));
			ColourLookup[237] = Color.FromArgb((int) (104), (int) (208), (int) (0));
			ColourLookup[236] = Color.FromArgb((int) (108), (int) (209), (int) (0));
			ColourLookup[235] = Color.FromArgb((int) (111), (int) (210), (int) (0));
			ColourLookup[234] = Color.FromArgb((int) (114), (int) (211), (int) (0));
			ColourLookup[233] = Color.FromArgb((int) (117), (int) (212), (int) (0));
			ColourLookup[232] = Color.FromArgb((int) (120), (int) (213), (int) (0));
			ColourLookup[231] = Color.FromArgb((int) (123), (int) (214), (int) (0));
			ColourLookup[230] = Color.FromArgb((int) (126), (int) (214), (int) (0));
			ColourLookup[229] = Color.FromArgb((int) (129), (int) (215), (int) (0));
			ColourLookup[228] = Color.FromArgb((int) (132), (int) (216), (int) (0));
			ColourLookup[227] = Color.FromArgb((int) (135), (int) (217), (int) (0));
			ColourLookup[226] = Color.FromArgb((int) (138), (int) (218), (int) (0));
			ColourLookup[225] = Color.FromArgb((int) (141), (int) (219), (int) (0));
			ColourLookup[224] = Color.FromArgb((int) (143), (int) (220), (int) (0));
			ColourLookup[223] = Color.FromArgb((int) (146), (int) (220), (int) (0));
			ColourLookup[222] = Color.FromArgb((int) (149), (int) (221), (int) (0));
			ColourLookup[221] = Color.FromArgb((int) (152), (int) (222), (int) (0));
			ColourLookup[220] = Color.FromArgb((int) (155), (int) (223), (int) (0));
			ColourLookup[219] = Color.FromArgb((int) (157), (int) (224), (int) (0));
			ColourLookup[218] = Color.FromArgb((int) (160), (int) (225), (int) (0));
			ColourLookup[217] = Color.FromArgb((int) (163), (int) (226), (int) (0));
			ColourLookup[216] = Color.FromArgb((int) (165), (int) (226), (int) (0));
			ColourLookup[215] = Color.FromArgb((int) (168), (int) (227), (int) (0));
			ColourLookup[214] = Color.FromArgb((int) (171), (int) (228), (int) (0));
			ColourLookup[213] = Color.FromArgb((int) (173), (int) (229), (int) (0));
			ColourLookup[212] = Color.FromArgb((int) (176), (int) (230), (int) (0));
			ColourLookup[211] = Color.FromArgb((int) (179), (int) (231), (int) (0));
			ColourLookup[210] = Color.FromArgb((int) (181), (int) (231), (int) (0));
			ColourLookup[209] = Color.FromArgb((int) (184), (int) (232), (int) (0));
			ColourLookup[208] = Color.FromArgb((int) (187), (int) (233), (int) (0));
			ColourLookup[207] = Color.FromArgb((int) (189), (int) (234), (int) (0));
			ColourLookup[206] = Color.FromArgb((int) (192), (int) (235), (int) (0));
			ColourLookup[205] = Color.FromArgb((int) (194), (int) (236), (int) (0));
			ColourLookup[204] = Color.FromArgb((int) (197), (int) (236), (int) (0));
			ColourLookup[203] = Color.FromArgb((int) (200), (int) (237), (int) (0));
			ColourLookup[202] = Color.FromArgb((int) (202), (int) (238), (int) (0));
			ColourLookup[201] = Color.FromArgb((int) (205), (int) (239), (int) (0));
			ColourLookup[200] = Color.FromArgb((int) (207), (int) (240), (int) (0));
			ColourLookup[199] = Color.FromArgb((int) (210), (int) (241), (int) (0));
			ColourLookup[198] = Color.FromArgb((int) (212), (int) (241), (int) (0));
			ColourLookup[197] = Color.FromArgb((int) (215), (int) (242), (int) (0));
			ColourLookup[196] = Color.FromArgb((int) (217), (int) (243), (int) (0));
			ColourLookup[195] = Color.FromArgb((int) (220), (int) (244), (int) (0));
			ColourLookup[194] = Color.FromArgb((int) (222), (int) (245), (int) (0));
			ColourLookup[193] = Color.FromArgb((int) (225), (int) (245), (int) (0));
			ColourLookup[192] = Color.FromArgb((int) (227), (int) (246), (int) (0));
			ColourLookup[191] = Color.FromArgb((int) (230), (int) (247), (int) (0));
			ColourLookup[190] = Color.FromArgb((int) (232), (int) (248), (int) (0));
			ColourLookup[189] = Color.FromArgb((int) (235), (int) (249), (int) (0));
			ColourLookup[188] = Color.FromArgb((int) (238), (int) (249), (int) (0));
			ColourLookup[187] = Color.FromArgb((int) (240), (int) (250), (int) (0));
			ColourLookup[186] = Color.FromArgb((int) (243), (int) (251), (int) (0));
			ColourLookup[185] = Color.FromArgb((int) (245), (int) (252), (int) (0));
			ColourLookup[184] = Color.FromArgb((int) (248), (int) (253), (int) (0));
			ColourLookup[183] = Color.FromArgb((int) (250), (int) (253), (int) (0));
			// Index 182 is the only pure yellow (255, 255, 0) and is the hinge between the two
			// halves of the scale. Above it, red is what changes while green stays high. Below it,
			// red is fixed at 255 and green falls. Moving this entry or changing its value shifts
			// where the yellow band shows on every map that uses this scale.
			ColourLookup[182] = Color.FromArgb((int) (255), (int) (255), (int) (0));
			// Here red is held at 255 while green falls from 253 at index 181 to 23 at index 66,
			// which is 116 entries. The drop is about 1.5 per index near the top and widens to 3
			// to 4 per index below roughly index 80, so orange covers fewer table entries than
			// yellow-orange does.
			ColourLookup[181] = Color.FromArgb((int) (255), (int) (253), (int) (0));
			ColourLookup[180] = Color.FromArgb((int) (255), (int) (252), (int) (0));
			ColourLookup[179] = Color.FromArgb((int) (255), (int) (250), (int) (0));
			ColourLookup[178] = Color.FromArgb((int) (255), (int) (249), (int) (0));
			ColourLookup[177] = Color.FromArgb((int) (255), (int) (247), (int) (0));
			ColourLookup[176] = Color.FromArgb((int) (255), (int) (246), (int) (0));
			ColourLookup[175] = Color.FromArgb((int) (255), (int) (244), (int) (0));
			ColourLookup[174] = Color.FromArgb((int) (255), (int) (243), (int) (0));
			ColourLookup[173] = Color.FromArgb((int) (255), (int) (241), (int) (0));
			ColourLookup[172] = Color.FromArgb((int) (255), (int) (240), (int) (0));
			ColourLookup[171] = Color.FromArgb((int) (255), (int) (238), (int) (0));
			ColourLookup[170] = Color.FromArgb((int) (255), (int) (237), (int) (0));
			ColourLookup[169] = Color.FromArgb((int) (255), (int) (235), (int) (0));
			ColourLookup[168] = Color.FromArgb((int) (255), (int) (234), (int) (0));
			ColourLookup[167] = Color.FromArgb((int) (255), (int) (232), (int) (0));
			ColourLookup[166] = Color.FromArgb((int) (255), (int) (231), (int) (0));
			ColourLookup[165] = Color.FromArgb((int) (255), (int) (229), (int) (0));
			ColourLookup[164] = Color.FromArgb((int) (255), (int) (228), (int) (0));
			ColourLookup[163] = Color.FromArgb((int) (255), (int) (226), (int) (0));
			ColourLookup[162] = Color.FromArgb((int) (255), (int) (224), (int) (0));
			ColourLookup[161] = Color.FromArgb((int) (255), (int) (223), (int) (0));
			ColourLookup[160] = Color.FromArgb((int) (255), (int) (221), (int) (0));
			ColourLookup[159] = Color.FromArgb((int) (255), (int) (220), (int) (0));
			ColourLookup[158] = Color.FromArgb((int) (255), (int) (218), (int) (0));
			ColourLookup[157] = Color.FromArgb((int) (255), (int) (217), (int) (0));
			ColourLookup[156] = Color.FromArgb((int) (255), (int) (215), (int) (0));
			ColourLookup[155] = Color.FromArgb((int) (255), (int) (214), (int) (0));
			ColourLookup[154] = Color.FromArgb((int) (255), (int) (212), (int) (0));
			ColourLookup[153] = Color.FromArgb((int) (255), (int) (211), (int) (0));
			ColourLookup[152] = Color.FromArgb((int) (255), (int) (209), (int) (0));
			ColourLookup[151] = Color.FromArgb((int) (255), (int) (208), (int) (0));
			ColourLookup[150] = Color.FromArgb((int) (255), (int) (206), (int) (0));
			ColourLookup[149] = Color.FromArgb((int) (255), (int) (204), (int) (0));
			ColourLookup[148] = Color.FromArgb((int) (255), (int) (203), (int) (0));
			ColourLookup[147] = Color.FromArgb((int) (255), (int) (201), (int) (0));
			ColourLookup[146] = Color.FromArgb((int) (255), (int) (200), (int) (0));
			ColourLookup[145] = Color.FromArgb((int) (255), (int) (198), (int) (0));
			ColourLookup[144] = Color.FromArgb((int) (255), (int) (197), (int) (0));
			ColourLookup[143] = Color.FromArgb((int) (255), (int) (195), (int) (0));
			ColourLookup[142] = Color.FromArgb((int) (255), (int) (194), (int) (0));
			ColourLookup[141] = Color.FromArgb((int) (255), (int) (192), (int) (0));
			ColourLookup[140] = Color.FromArgb((int) (255), (int) (190), (int) (0));
			ColourLookup[139] = Color.FromArgb((int) (255), (int) (189), (int) (0));
			ColourLookup[138] = Color.FromArgb((int) (255), (int) (187), (int) (0));
			ColourLookup[137] = Color.FromArgb((int) (255), (int) (186), (int) (0));
			ColourLookup[136] = Color.FromArgb((int) (255), (int) (184), (int) (0));
			ColourLookup[135] = Color.FromArgb((int) (255), (int) (183), (int) (0));
			ColourLookup[134] = Color.FromArgb((int) (255), (int) (181), (int) (0));
			ColourLookup[133] = Color.FromArgb((int) (255), (int) (179), (int) (0));
			ColourLookup[132] = Color.FromArgb((int) (255), (int) (178), (int) (0));
			ColourLookup[131] = Color.FromArgb((int) (255), (int) (176), (int) (0));
			ColourLookup[130] = Color.FromArgb((int) (255), (int) (175), (int) (0));
			ColourLookup[129] = Color.FromArgb((int) (255), (int) (173), (int) (0));
			ColourLookup[128] = Color.FromArgb((int) (255), (int) (171), (int) (0));
			ColourLookup[127] = Color.FromArgb((int) (255), (int) (170), (int) (0));
			ColourLookup[126] = Color.FromArgb((int) (255), (int) (168), (int) (0));
			ColourLookup[125] = Color.FromArgb((int) (255), (int) (165), (int) (0));
			ColourLookup[124] = Color.FromArgb((int) (255), (int) (163), (int) (0));
			ColourLookup[123] = Color.FromArgb((int) (255), (int) (162), (int) (0));
			ColourLookup[122] = Color.FromArgb((int) (255), (int) (160), (int) (0));
			ColourLookup[121] = Color.FromArgb((int) (255), (int) (158), (int) (0));
			ColourLookup[120] = Color.FromArgb((int) (255), (int) (157), (int) (0));
			ColourLookup[119] = Color.FromArgb((int) (255), (int) (155), (int) (0));
			ColourLookup[118] = Color.FromArgb((int) (255), (int) (153), (int) (0));
			ColourLookup[117] = Color.FromArgb((int) (255), (int) (152), (int) (0));
			ColourLookup[116] = Color.FromArgb((int) (255), (int) (150), (int) (0));
			ColourLookup[115] = Color.FromArgb((int) (255), (int) (148), (int) (0));
			ColourLookup[114] = Color.FromArgb((int) (255), (int) (146), (int) (0));
			ColourLookup[113] = Color.FromArgb((int) (255), (int) (145), (int) (0));
			ColourLookup[112] = Color.FromArgb((int) (255), (int) (143), (int) (0));
			ColourLookup[111] = Color.FromArgb((int) (255), (int) (141), (int) (0));
			ColourLookup[110] = Color.FromArgb((int) (255), (int) (139), (int) (0));
			ColourLookup[109] = Color.FromArgb((int) (255), (int) (138), (int) (0));
			ColourLookup[108] = Color.FromArgb((int) (255), (int) (136), (int) (0));
			ColourLookup[107] = Color.FromArgb((int) (255), (int) (134), (int) (0));
			ColourLookup[106] = Color.FromArgb((int) (255), (int) (132), (int) (0));
			ColourLookup[105] = Color.FromArgb((int) (255), (int) (130), (int) (0));
			ColourLookup[104] = Color.FromArgb((int) (255), (int) (129), (int) (0));
			ColourLookup[103] = Color.FromArgb((int) (255), (int) (127), (int) (0));
			ColourLookup[102] = Color.FromArgb((int) (255), (int) (125), (int) (0));
			ColourLookup[101] = Color.FromArgb((int) (255), (int) (123), (int) (0));
			ColourLookup[100] = Color.FromArgb((int) (255), (int) (121), (int) (0));
			ColourLookup[99] = Color.FromArgb((int) (255), (int) (119), (int) (0));
			ColourLookup[98] = Color.FromArgb((int) (255), (int) (117), (int) (0));
			ColourLookup[97] = Color.FromArgb((int) (255), (int) (115), (int) (0));
			ColourLookup[96] = Color.FromArgb((int) (255), (int) (113), (int) (0));
			ColourLookup[95] = Color.FromArgb((int) (255), (int) (111), (int) (0));
			ColourLookup[94] = Color.FromArgb((int) (255), (int) (109), (int) (0));
			ColourLookup[93] = Color.FromArgb((int) (255), (int) (107), (int) (0));
			ColourLookup[92] = Color.FromArgb((int) (255), (int) (105), (int) (0));
			ColourLookup[91] = Color.FromArgb((int) (255), (int) (103), (int) (0));
			ColourLookup[90] = Color.FromArgb((int) (255), (int) (101), (int) (0));
			ColourLookup[89] = Color.FromArgb((int) (255), (int) (99), (int) (0));
			ColourLookup[88] = Color.FromArgb((int) (255), (int) (97), (int) (0));
			ColourLookup[87] = Color.FromArgb((int) (255), (int) (94), (int) (0));
			ColourLookup[86] = Color.FromArgb((int) (255), (int) (92), (int) (0));
			ColourLookup[85] = Color.FromArgb((int) (255), (int) (90), (int) (0));
			ColourLookup[84] = Color.FromArgb((int) (255), (int) (87), (int) (0));
			ColourLookup[83] = Color.FromArgb((int) (255), (int) (85), (int) (0));
			ColourLookup[82] = Color.FromArgb((int) (255), (int) (83), (int) (0));
			ColourLookup[81] = Color.FromArgb((int) (255), (int) (80), (int) (0));
			ColourLookup[80] = Color.FromArgb((int) (255), (int) (77), (int) (0));
			ColourLookup[79] = Color.FromArgb((int) (255), (int) (75), (int) (0));
			ColourLookup[78] = Color.FromArgb((int) (255), (int) (72), (int) (0));
			ColourLookup[77] = Color.FromArgb((int) (255), (int) (69), (int) (0));
			ColourLookup[76] = Color.FromArgb((int) (255), (int) (66), (int) (0));
			ColourLookup[75] = Color.FromArgb((int) (255), (int) (63), (int) (0));
			ColourLookup[74] = Color.FromArgb((int) (255), (int) (60), (int) (0));
			ColourLookup[73] = Color.FromArgb((int) (255), (int) (57), (int) (0));
			ColourLookup[72] = Color.FromArgb((int) (255), (int) (53), (int) (0));
			ColourLookup[71] = Color.FromArgb((int) (255), (int) (49), (int) (0));
			ColourLookup[70] = Color.FromArgb((int) (255), (int) (45), (int) (0));
			ColourLookup[69] = Color.FromArgb((int) (255), (int) (41), (int) (0));
			ColourLookup[68] = Color.FromArgb((int) (255), (int) (36), (int) (0));
			ColourLookup[67] = Color.FromArgb((int) (255), (int) (30), (int) (0));
			ColourLookup[66] = Color.FromArgb((int) (255), (int) (23), (int) (0));
			// Index 65 is the only pure red (255, 0, 0). Green drops from 23 at index 66 straight
			// to 0 here, which is a larger jump than its neighbours. This entry also marks where
			// red stops being held at 255: from index 64 downward, red itself starts to fall.
			ColourLookup[65] = Color.FromArgb((int) (255), (int) (0), (int) (0));
			// In the dark-red tail, which covers 65 entries, red falls by about 2 per index, from
			// 253 at index 64 to 131 at index 0. Green stays at 0 throughout, and blue moves only
			// between 0 and 3. The lowest values are therefore drawn as a dimmer red rather than
			// black, so they stay distinguishable from an empty background only as far as that
			// colour differs from it.
			ColourLookup[64] = Color.FromArgb((int) (253), (int) (0), (int) (0));
			ColourLookup[63] = Color.FromArgb((int) (251), (int) (0), (int) (0));
			ColourLookup[62] = Color.FromArgb((int) (249), (int) (0), (int) (0));
			// The blue channel is not always 0 in this section. It rises from 0 to 3 and back to 0
			// between indices 64 and 0. Copying this tail with blue set to zero would change these
			// colours slightly.
			ColourLookup[61] = Color.FromArgb((int) (247), (int) (0), (int) (1));
			ColourLookup[60] = Color.FromArgb((int) (245), (int) (0), (int) (1));
			ColourLookup[59] = Color.FromArgb((int) (243), (int) (0), (int) (1));
			ColourLookup[58] = Color.FromArgb((int) (241), (int) (0), (int) (1));
			ColourLookup[57] = Color.FromArgb((int) (239), (int) (0), (int) (1));
			ColourLookup[56] = Color.FromArgb((int) (237), (int) (0), (int) (1));
			ColourLookup[55] = Color.FromArgb((int) (235), (int) (0), (int) (1));
			ColourLookup[54] = Color.FromArgb((int) (233), (int) (0), (int) (1));
			ColourLookup[53] = Color.FromArgb((int) (231), (int) (0), (int) (1));
			ColourLookup[52] = Color.FromArgb((int) (229), (int) (0), (int) (2));
			ColourLookup[51] = Color.FromArgb((int) (227), (int) (0), (int) (2));
			ColourLookup[50] = Color.FromArgb((int) (225), (int) (0), (int) (2));
			ColourLookup[49] = Color.FromArgb((int) (223), (int) (0), (int) (2));
			ColourLookup[48] = Color.FromArgb((int) (221), (int) (0), (int) (2));
			ColourLookup[47] = Color.FromArgb((int) (219), (int) (0), (int) (2));
			ColourLookup[46] = Color.FromArgb((int) (217), (int) (0), (int) (2));
			ColourLookup[45] = Color.FromArgb((int) (215), (int) (0), (int) (2));
			ColourLookup[44] = Color.FromArgb((int) (213), (int) (0), (int) (2));
			ColourLookup[43] = Color.FromArgb((int) (211), (int) (0), (int) (2));
			ColourLookup[42] = Color.FromArgb((int) (209), (int) (0), (int) (2));
			ColourLookup[41] = Color.FromArgb((int) (207), (int) (0), (int) (2));
			ColourLookup[40] = Color.FromArgb((int) (205), (int) (0), (int) (2));
			ColourLookup[39] = Color.FromArgb((int) (203), (int) (0), (int) (3));
			ColourLookup[38] = Color.FromArgb((int) (201), (int) (0), (int) (3));
			ColourLookup[37] = Color.FromArgb((int) (199), (int) (0), (int) (3));
			ColourLookup[36] = Color.FromArgb((int) (198), (int) (0), (int) (3));
			ColourLookup[35] = Color.FromArgb((int) (196), (int) (0), (int) (3));
			ColourLookup[34] = Color.FromArgb((int) (194), (int) (0), (int) (3));
			ColourLookup[33] = Color.FromArgb((int) (192), (int) (0), (int) (3));
			ColourLookup[32] = Color.FromArgb((int) (190), (int) (0), (int) (3));
			ColourLookup[31] = Color.FromArgb((int) (188), (int) (0), (int) (3));
			ColourLookup[30] = Color.FromArgb((int) (186), (int) (0), (int) (3));
			ColourLookup[29] = Color.FromArgb((int) (184), (int) (0), (int) (3));
			ColourLookup[28] = Color.FromArgb((int) (182), (int) (0), (int) (3));
			ColourLookup[27] = Color.FromArgb((int) (180), (int) (0), (int) (3));
			ColourLookup[26] = Color.FromArgb((int) (178), (int) (0), (int) (3));
			ColourLookup[25] = Color.FromArgb((int) (177), (int) (0), (int) (3));
			ColourLookup[24] = Color.FromArgb((int) (175), (int) (0), (int) (3));
			ColourLookup[23] = Color.FromArgb((int) (173), (int) (0), (int) (3));
			ColourLookup[22] = Color.FromArgb((int) (171), (int) (0), (int) (3));
			ColourLookup[21] = Color.FromArgb((int) (169), (int) (0), (int) (3));
			ColourLookup[20] = Color.FromArgb((int) (167), (int) (0), (int) (3));
			ColourLookup[19] = Color.FromArgb((int) (165), (int) (0), (int) (3));
			ColourLookup[18] = Color.FromArgb((int) (163), (int) (0), (int) (3));
			ColourLookup[17] = Color.FromArgb((int) (162), (int) (0), (int) (3));
			ColourLookup[16] = Color.FromArgb((int) (160), (int) (0), (int) (3));
			ColourLookup[15] = Color.FromArgb((int) (158), (int) (0), (int) (3));
			ColourLookup[14] = Color.FromArgb((int) (156), (int) (0), (int) (3));
			ColourLookup[13] = Color.FromArgb((int) (154), (int) (0), (int) (3));
			ColourLookup[12] = Color.FromArgb((int) (152), (int) (0), (int) (3));
			ColourLookup[11] = Color.FromArgb((int) (150), (int) (0), (int) (2));
			ColourLookup[10] = Color.FromArgb((int) (149), (int) (0), (int) (2));
			ColourLookup[9] = Color.FromArgb((int) (147), (int) (0), (int) (2));
			ColourLookup[8] = Color.FromArgb((int) (145), (int) (0), (int) (2));
			ColourLookup[7] = Color.FromArgb((int) (143), (int) (0), (int) (2));
			ColourLookup[6] = Color.FromArgb((int) (141), (int) (0), (int) (2));
			ColourLookup[5] = Color.FromArgb((int) (140), (int) (0), (int) (2));
			ColourLookup[4] = Color.FromArgb((int) (138), (int) (0), (int) (1));
			ColourLookup[3] = Color.FromArgb((int) (136), (int) (0), (int) (1));
			ColourLookup[2] = Color.FromArgb((int) (134), (int) (0), (int) (1));
			ColourLookup[1] = Color.FromArgb((int) (132), (int) (0), (int) (1));
			// Index 0 is the darkest entry, (131, 0, 0). It is still well above black, so the
			// bottom of the scale is a dark red rather than black.
			ColourLookup[0] = Color.FromArgb((int) (131), (int) (0), (int) (0));
		}
		#endregion
	}
}
