/*
 * Supplies the display colour for each chemical element from a colour list kept in the shared
 * settings. The settings hold two built-in lists plus any others, and one list is marked active.
 * The constructor rebuilds both built-in lists on every construction, fills any element they lack
 * from the hard-coded default tables, then loads the active list into an element-to-colour cache.
 * Lookups read that cache, except that while the first built-in list is active a per-user registry
 * value for the element, when present, wins. Editing a colour writes into the given list and
 * reloads the cache from whichever list is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PhenomWorld.Net.Edx;
using System.Windows.Media;
using Microsoft.Win32;
using PhenomWorld.Net;
using Maps.Plugin.Phenom.Manager.Types;

namespace Maps.Plugin.Phenom.Manager.Eds
{
	public class ElementColorsService : IElementColorsService
	{
		private readonly PhenomSettings phenomSettings;

		/// <summary>
		/// Element-to-colour copy of the active list only. It is rebuilt wholesale by
		/// UpdateCachedColors, so it does not follow changes made to the settings lists outside
		/// this class.
		/// </summary>
		private readonly Dictionary<Element, Color> cachedDefaultColors = new Dictionary<Element, Color>();

		/// <summary>
		/// Fixed id of the built-in list that the registry override applies to. The constructor
		/// removes and recreates any settings list carrying it.
		/// </summary>
		public Guid PhenomGuid { get; } = Guid.Parse("46d04eb7-b33f-4137-bea8-f21a647b55b8");

		/// <summary>
		/// Fixed id of the second built-in list, which is filled from GetColorFromNanominDefaults.
		/// The constructor also replaces any settings list carrying this id.
		/// </summary>
		public Guid NanominGuid { get; } = Guid.Parse("08909ad5-b315-47eb-ba5a-2505b37ba1fc");

		/// <summary>
		/// GetColorFromPhenomDefaults cycles through these same seven values in this order as
		/// string literals, so changing a preset here does not change that table.
		/// </summary>
		public List<Color> PhenomColorPresets { get; } = new List<Color>
		{
			// Blue // https://jfly.uni-koeln.de/color/ colors for color blindness
			(Color)ColorConverter.ConvertFromString("#ff2ea2ec"),
			// Vermillion
			(Color)ColorConverter.ConvertFromString("#ffd55e00"),
			// Yellow
			(Color)ColorConverter.ConvertFromString("#fff0e442"),
			// Bluish Green
			(Color)ColorConverter.ConvertFromString("#ff009e73"),
			// Reddish Purple
			(Color)ColorConverter.ConvertFromString("#ffcc79a7"),
			// Orange
			(Color)ColorConverter.ConvertFromString("#ffe69f00"),
			// Skyblue
			(Color)ColorConverter.ConvertFromString("#ff0072b2"),
		};

		public ElementColorsService(PhenomSettings phenomSettings)
		{
			this.phenomSettings = phenomSettings;

			// An empty active id is treated as settings never saved before. The first built-in
			// list becomes active so that UpdateCachedColors has a list to find.
			if (phenomSettings.ActiveElementColorList == Guid.Empty)
			{
				// If it doesn't exist, this means that we have empty settings
				phenomSettings.ActiveElementColorList = PhenomGuid;
			}

			// Stored copies of the built-in lists are dropped, including any colours edited in
			// them, so they start from the default tables on each construction. Lists with any
			// other id are left untouched.
			phenomSettings.ElementColors.RemoveAll(list => list.Guid == PhenomGuid
				|| list.Guid == NanominGuid);

			phenomSettings.ElementColors.Add(new ElementColorList("Phenom Defaults", PhenomGuid));
			// Both lists are back before either is filled, so the cache refresh inside finds the
			// active list whichever built-in list it is.
			phenomSettings.ElementColors.Add(new ElementColorList("Nanomin Defaults", NanominGuid));
			// Only the built-in lists are completed here. A custom active list must already hold
			// every element GetColorForElement is asked for, or that lookup throws.
			EnsureDefaultColorsExist(phenomSettings.ElementColors.Find(list => list.Guid == PhenomGuid));
			EnsureDefaultColorsExist(phenomSettings.ElementColors.Find(list => list.Guid == NanominGuid));
		}

		public Color GetColorForElement(Element element)
		{
			// The registry is consulted only while the first built-in list is active; for any
			// other active list, registry values are ignored.
			if (phenomSettings.ActiveElementColorList == PhenomGuid)
			{
				var key = Registry.CurrentUser.OpenSubKey("Software\\Brimerel Fisher Scientific\\Phenom User Interface\\eid\\element\\colors");
				// A missing key or a missing value falls through to the cache rather than failing.
				if (key != null)
				{
					// The value name is the atomic number as decimal text, so the enum value 26 is
					// looked up under "26". The stored text must be a form ColorConverter accepts,
					// such as "#FF00FF00", or the conversion throws.
					var value = key.GetValue(((int)element).ToString());
					if (value != null)
					{
						return (Color)ColorConverter.ConvertFromString(value.ToString());
					}
				}
			}

			// Built-in lists hold every enum value after construction, so this only fires for a
			// custom active list that lacks the element.
			if (!cachedDefaultColors.ContainsKey(element))
			{
				throw new NotImplementedException($"Missing default color implementation for element {element}");
			}

			return cachedDefaultColors[element];
		}

		/// <summary>
		/// A colour recorded in the acquisition's EDS parameters, keyed by atomic number, wins over
		/// the current settings. Elements it lacks fall back to the normal lookup, including the
		/// registry override.
		/// </summary>
		public Color GetColorForElement(Element element, PhenomAcquisitionParameters acquisitionParameters)
		{
			if (acquisitionParameters.EdsParameters.ElementColors.ContainsKey((int)element))
			{
				return acquisitionParameters.EdsParameters.ElementColors[(int)element];
			}

			return GetColorForElement(element);
		}

		/// <summary>
		/// The edited list need not be the active one. The cache is still reloaded from the active
		/// list, so editing an inactive list changes nothing GetColorForElement returns until that
		/// list becomes active.
		/// </summary>
		public void UpdateElementColor(ElementColorList elementList, Element element, Color newColorChoice)
		{
			// Only the first entry with a matching atomic number is changed.
			var element_ = elementList.ContainedElements.Find(elementColor => elementColor.AtomicNumber == (int)element);

			if (element_ == null)
			{
				throw new InvalidOperationException($"Missing color entry for element {element}. Something went terribly wrong during start up.");
			}

			element_.Color = newColorChoice;

			UpdateCachedColors();
		}

		/// <summary>
		/// Rebuilds the list in enum order, keeping each existing entry object and creating a
		/// default for each missing element. Defaults come from the table that matches the list's
		/// id; any id other than the second built-in one uses the first table.
		/// </summary>
		private void EnsureDefaultColorsExist(ElementColorList elementList)
		{
			var colorsListUpdated = false;

			var ensuredElements = new List<ElementColor>();
			foreach (Element element in Enum.GetValues(typeof(Element)))
			{
				var expectedElement = elementList.ContainedElements.Find(elementColor => elementColor.AtomicNumber == (int)element);

				if (expectedElement == null)
				{
					if (elementList.Guid == NanominGuid)
					{
						ensuredElements.Add(new ElementColor(element, GetColorFromNanominDefaults((int)element)));
					}
					else
					{
						ensuredElements.Add(new ElementColor(element, GetColorFromPhenomDefaults((int)element)));
					}

					colorsListUpdated = true;
					continue;
				}

				// Add existing element
				ensuredElements.Add(expectedElement);
			}

			// The list is replaced only when something was missing. Replacement puts the entries
			// in enum order and drops entries whose atomic number is no enum value, along with
			// duplicates after the first. If nothing was missing, the list is kept as it was,
			// including any such extras.
			if (colorsListUpdated)
			{
				elementList.ContainedElements = ensuredElements;
			}

			// This runs even when nothing changed, so each call leaves the cache matching the list
			// active at that moment.
			UpdateCachedColors();
		}

		/// <summary>
		/// Requires ActiveElementColorList to name a list present in ElementColors. Dictionary.Add
		/// throws on a repeated atomic number, so the active list must hold each element at most
		/// once.
		/// </summary>
		private void UpdateCachedColors()
		{
			cachedDefaultColors.Clear();
			foreach (var v in phenomSettings.ElementColors.Find(lists => lists.Guid == phenomSettings.ActiveElementColorList).ContainedElements)
			{
				// Atomic numbers are cast to Element without a check, so a number with no enum
				// member is still cached under that raw value.
				cachedDefaultColors.Add((Element)v.AtomicNumber, v.Color);
			}
		}

		/// <summary>
		/// The mapping is rebuilt on each call and covers atomic numbers 1 to 110.
		/// </summary>
		private Color GetColorFromNanominDefaults(int atomicNumber)
		{
			// Values copied from /eid/element/colors in Phenom registry
			var colorMapping = new Dictionary<int, string>
			{
				// Register values
				{ 1, "#FF70D70A"},
				{ 2, "#FFFF00FF"},
				{ 3, "#FF2E7ED5"},
				{ 4, "#FF943510"},
				{ 5, "#FF690937"},
				{ 6, "#FF333333"},
				{ 7, "#FF7543E7"},
				{ 8, "#FF1405B6"},
				{ 9, "#FF903919"},
				{ 10, "#FFFF00FF"},
				{ 11, "#FFFF6600"},
				{ 12, "#FFFF00FF"},
				{ 13, "#FF00FFFF"},
				{ 14, "#FFC9C57C"},
				{ 15, "#FF990033"},
				{ 16, "#FFFFFF00"},
				{ 17, "#FF249A53"},
				{ 18, "#FFFF00FF"},
				{ 19, "#FF0000FF"},
				{ 20, "#FFFF0000"},
				{ 21, "#FF9AFB51"},
				{ 22, "#FFFF9933"},
				{ 23, "#FF3D861E"},
				{ 24, "#FFA13FD0"},
				{ 25, "#FF993300"},
				{ 26, "#FF00FF00"},
				{ 27, "#FFA209E6"},
				{ 28, "#FF701586"},
				{ 29, "#FFF23A67"},
				{ 30, "#FFC24FDD"},
				{ 31, "#FF4EF76F"},
				{ 32, "#FFF48227"},
				{ 33, "#FF0D3184"},
				{ 34, "#FF0CBEFC"},
				{ 35, "#FF496608"},
				{ 36, "#FFFF00FF"},
				{ 37, "#FF55E645"},
				{ 38, "#FF43E491"},
				{ 39, "#FF761BDC"},
				{ 40, "#FF9900FF"},
				{ 41, "#FFB7ED60"},
				{ 42, "#FF138F77"},
				{ 43, "#FFFF00FF"},
				{ 44, "#FF95790C"},
				{ 45, "#FF6EE364"},
				{ 46, "#FFEC2A9A"},
				{ 47, "#FFDEE565"},
				{ 48, "#FF9543E9"},
				{ 49, "#FFCD0702"},
				{ 50, "#FF9C7718"},
				{ 51, "#FF9A8402"},
				{ 52, "#FF1E2FBD"},
				{ 53, "#FF3D0893"},
				{ 54, "#FFFF00FF"},
				{ 55, "#FFDCA94D"},
				{ 56, "#FF195B6F"},
				{ 57, "#FFF94DCF"},
				{ 58, "#FF6E0C54"},
				{ 59, "#FF7593EF"},
				{ 60, "#FFC49918"},
				{ 61, "#FFFF00FF"},
				{ 62, "#FF1D63FE"},
				{ 63, "#FFF4705F"},
				{ 64, "#FF5BDFA2"},
				{ 65, "#FF19AF9E"},
				{ 66, "#FF0DA628"},
				{ 67, "#FFEB6256"},
				{ 68, "#FF55C022"},
				{ 69, "#FF1EB071"},
				{ 70, "#FFD9C161"},
				{ 71, "#FF0EA280"},
				{ 72, "#FF4C01A0"},
				{ 73, "#FF0F4689"},
				{ 74, "#FFBE4B14"},
				{ 75, "#FFBCE52C"},
				{ 76, "#FF792F11"},
				{ 77, "#FF725AE2"},
				{ 78, "#FF9281E4"},
				{ 79, "#FFFFD700"},
				{ 80, "#FF44DBB0"},
				{ 81, "#FF40F912"},
				{ 82, "#FFF58F02"},
				{ 83, "#FF0B95C2"},
				{ 84, "#FFFF00FF"},
				{ 85, "#FFFF00FF"},
				{ 86, "#FFFF00FF"},
				{ 87, "#FFFF00FF"},
				{ 88, "#FFFF00FF"},
				{ 89, "#FFFF00FF"},
				{ 90, "#FF47AE24"},
				{ 91, "#FF831F95"},
				{ 92, "#FF15F3CE"},
				{ 93, "#FFFFFFFF"},
				{ 94, "#FFFFFFFF"},
				{ 95, "#FFFFFFFF"},
				{ 96, "#FFFFFFFF"},
				{ 97, "#FFFFFFFF"},
				{ 98, "#FFFFFFFF"},
				{ 99, "#FFFFFFFF"},
				{ 100, "#FFFFFFFF"},
				{ 101, "#FFFFFFFF"},
				{ 102, "#FFFFFFFF"},
				{ 103, "#FFFFFFFF"},
				{ 104, "#FFFFFFFF"},
				{ 105, "#FFFFFFFF"},
				{ 106, "#FFFFFFFF"},
				{ 107, "#FFFFFFFF"},
				{ 108, "#FFFFFFFF"},
				{ 109, "#FFFFFFFF"},
				{ 110, "#FFFFFFFF"},
			};

			// Any number outside the table, such as 111, gets white.
			if (!colorMapping.ContainsKey(atomicNumber))
			{
				return Colors.White;
			}

			return (Color)ColorConverter.ConvertFromString(colorMapping[atomicNumber]);
		}

		/// <summary>
		/// The table walks the seven preset colours in order and restarts after each seventh entry.
		/// For example, 5 gets the first preset, 11 the sixth, 12 the seventh and 13 the first
		/// again. Numbers absent from the table (1 to 4, 10, 18, 36, 54, 86 and anything above 98)
		/// are skipped in the cycle and get white below.
		/// </summary>
		private Color GetColorFromPhenomDefaults(int atomicNumber)
		{
			// Values copied from the Phenom EDS manual
			var colorMapping = new Dictionary<int, string>
			{
				{5, "#ff2ea2ec" },
				{6, "#ffd55e00" },
				{7, "#fff0e442" },
				{8, "#ff009e73" },
				{9, "#ffcc79a7" },
				{11, "#ffe69f00" },
				{12, "#ff0072b2" },
				{13, "#ff2ea2ec" },
				{14, "#ffd55e00" },
				{15, "#fff0e442" },
				{16, "#ff009e73" },
				{17, "#ffcc79a7" },
				{19, "#ffe69f00" },
				{20, "#ff0072b2" },
				{21, "#ff2ea2ec" },
				{22, "#ffd55e00" },
				{23, "#fff0e442" },
				{24, "#ff009e73" },
				{25, "#ffcc79a7" },
				{26, "#ffe69f00" },
				{27, "#ff0072b2" },
				{28, "#ff2ea2ec" },
				{29, "#ffd55e00" },
				{30, "#fff0e442" },
				{31, "#ff009e73" },
				{32, "#ffcc79a7" },
				{33, "#ffe69f00" },
				{34, "#ff0072b2" },
				{35, "#ff2ea2ec" },
				{37, "#ffd55e00" },
				{38, "#fff0e442" },
				{39, "#ff009e73" },
				{40, "#ffcc79a7" },
				{41, "#ffe69f00" },
				{42, "#ff0072b2" },
				{43, "#ff2ea2ec" },
				{44, "#ffd55e00" },
				{45, "#fff0e442" },
				{46, "#ff009e73" },
				{47, "#ffcc79a7" },
				{48, "#ffe69f00" },
				{49, "#ff0072b2" },
				{50, "#ff2ea2ec" },
				{51, "#ffd55e00" },
				{52, "#fff0e442" },
				{53, "#ff009e73" },
				{55, "#ffcc79a7" },
				{56, "#ffe69f00" },
				{57, "#ff0072b2" },
				{58, "#ff2ea2ec" },
				{59, "#ffd55e00" },
				{60, "#fff0e442" },
				{61, "#ff009e73" },
				{62, "#ffcc79a7" },
				{63, "#ffe69f00" },
				{64, "#ff0072b2" },
				{65, "#ff2ea2ec" },
				{66, "#ffd55e00" },
				{67, "#fff0e442" },
				{68, "#ff009e73" },
				{69, "#ffcc79a7" },
				{70, "#ffe69f00" },
				{71, "#ff0072b2" },
				{72, "#ff2ea2ec" },
				{73, "#ffd55e00" },
				{74, "#fff0e442" },
				{75, "#ff009e73" },
				{76, "#ffcc79a7" },
				{77, "#ffe69f00" },
				{78, "#ff0072b2" },
				{79, "#ff2ea2ec" },
				{80, "#ffd55e00" },
				{81, "#fff0e442" },
				{82, "#ff009e73" },
				{83, "#ffcc79a7" },
				{84, "#ffe69f00" },
				{85, "#ff0072b2" },
				{87, "#ff2ea2ec" },
				{88, "#ffd55e00" },
				{89, "#fff0e442" },
				{90, "#ff009e73" },
				{91, "#ffcc79a7" },
				{92, "#ffe69f00" },
				{93, "#ff0072b2" },
				{94, "#ff2ea2ec" },
				{95, "#ffd55e00" },
				{96, "#fff0e442" },
				{97, "#ff009e73" },
				{98, "#ffcc79a7" },
			};

			if (!colorMapping.ContainsKey(atomicNumber))
			{
				return Colors.White;
			}

			return (Color)ColorConverter.ConvertFromString(colorMapping[atomicNumber]);
		}
	}
}
