/*
 * Supplies display colours for chemical elements, read from the element palette of the first
 * recipe in the mineral reference database. The colours are loaded lazily into a per-instance
 * dictionary whose keys are the palette's atomic numbers cast to Element. An element missing from
 * the palette is logged as an error and gets white.
 */
using Rendario.Applications.SelveLix.Database;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
	public class ElementColorService : IElementColorService
	{
		private readonly IMineralogyLoggingService mineralogyLoggingService;
		private readonly IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;

		/// <summary>
		/// This cache is filled on first use, and an empty dictionary means it is not yet loaded.
		/// If the database yields no colours, every call reconnects and tries again.
		/// </summary>
		private Dictionary<Element, Color> elementColors = new Dictionary<Element, Color>();

		public ElementColorService(IMineralogyLoggingService mineralogyLoggingService, IMineralReferenceDbContextFactory mineralReferenceDbContextFactory)
		{
			this.mineralogyLoggingService = mineralogyLoggingService;
			this.mineralReferenceDbContextFactory = mineralReferenceDbContextFactory;
		}

		public Color GetColorForElement(Element element)
		{
			if (elementColors.Count == 0)
			{
				elementColors = LoadColorsFromMeltetra();
			}

			if (elementColors.ContainsKey(element))
			{
				return elementColors[element];
			}

			mineralogyLoggingService.Error("Unable to load element color for element: " + element.ToString() + ". Defaulting to white", null);

			// The default color in SelveLix is White
			return Color.FromArgb(255, 255, 255, 255);
		}

		private Dictionary<Element, Color> LoadColorsFromMeltetra()
		{
			Dictionary<Element, Color> elementColors = new Dictionary<Element, Color>();

			// Opens a read-only context that is disposed once loading ends. A duplicate atomic
			// number in the palette makes Add throw ArgumentException.
			using (var context = this.mineralReferenceDbContextFactory.Connect(DbConnectMode.ReadOnly))
			{
				if (context.RecipesList != null)
				{
					var recipe = context.RecipesList.FirstOrDefault();
					if (recipe != null)
					{
						foreach (var color in recipe.ElementPalette.ElementColours)
						{
							elementColors.Add((Element)color.AtomicNumber, Color.FromArgb(color.Colour.A, color.Colour.R, color.Colour.G, color.Colour.B));
						}
					}
				}
			}

			return elementColors;
		}
	}
}
