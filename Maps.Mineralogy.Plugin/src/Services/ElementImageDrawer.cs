/*
 * Paints one element's quantifications into a bitmap. Each measured point's represented region,
 * limited by its mask, is set to that point's concentration scaled to a byte.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Utils;
using System.Collections.Generic;
using System.Drawing;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class ElementImageDrawer : IElementImageDrawer
	{
		public void DrawElementImage(IEnumerable<QuantifiedElement> elementQuantifications, Bitmap bitmap)
		{
			using (var lockedBitmap = LockedBitmap.CreateReadWrite(bitmap))
			{
				foreach (var elementQuantification in elementQuantifications)
				{
					var rectangle = elementQuantification.MeasuredPoint.RepresentedRegion;
					var mask = elementQuantification.MeasuredPoint.Mask.RepresentedRegionMask;
					// A concentration of 1.0 gives 255, and 0.5 gives 127 because the cast
					// truncates 127.5.
					lockedBitmap.SetRegion(rectangle, mask, (byte)(elementQuantification.Concentration * 255));
				}
			}
		}
	}
}
