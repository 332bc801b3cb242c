using System;
using System.Globalization;
using Welteren.Utils.Common.MathHelpers;

namespace Welteren.Utils.Common.ColorHelpers
{
	/// <summary>
	/// The color class for ChaosSuite that encapsulates the alpha channel and provides an interface for HTML colour string conversions.
	/// </summary>
	/// <seealso cref="object" />
	public sealed class Color
	{
		/// <summary>
		/// Gets the a component of the RGBA <see cref="Color" /> value (between 0 and 255).
		/// </summary>
		public byte A { get; }

		/// <summary>
		/// Gets the b component of the RGBA <see cref="Color" /> value (between 0 and 255).
		/// </summary>
		public byte B { get; }

		/// <summary>
		/// Gets the g component of the RGBA <see cref="Color" /> value (between 0 and 255).
		/// </summary>
		public byte G { get; }

		/// <summary>
		/// Gets the r component of the RGBA <see cref="Color" /> value (between 0 and 255).
		/// </summary>
		public byte R { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="Color" /> class using the RGB bytes from 0-255.
		/// </summary>
		/// <param name="r">The red (0-255) channel to use as input.</param>
		/// <param name="g">The green (0-255) channel to use as input.</param>
		/// <param name="b">The blue (0-255) channel to use as input.</param>
		/// <param name="a">The alpha (0-255) channel to use as input.</param>
		/// <exception cref="ArgumentException">RGBA byte values are invalid.</exception>
		public Color(byte r, byte g, byte b, byte a = 255)
		{
			try
			{
				A = a;
				R = r;
				G = g;
				B = b;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				throw new ArgumentException("RGBA byte values are invalid.");
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Color" /> class. Supports hex color strings #RRGGBB and #AARRGGBB.
		/// </summary>
		/// <param name="color">The hex color string to use as input.</param>
		/// <exception cref="System.ArgumentException">The colour string is in an invalid format.</exception>
		public Color(string color)
		{
			// Trim removes any number of '#' from both ends. A null string throws
			// NullReferenceException here, before the try, rather than ArgumentException.
			color = color.Trim('#').ToUpperInvariant();
			try
			{
				//RRGGBB
				if (color.Length == 6)
				{
					// Six digits means a fully opaque colour. Three-digit shorthand such as #F00
					// is rejected.
					A = 0xFF;
					R = byte.Parse(string.Format("{0}{1}", color[0], color[1]), NumberStyles.HexNumber);
					G = byte.Parse(string.Format("{0}{1}", color[2], color[3]), NumberStyles.HexNumber);
					B = byte.Parse(string.Format("{0}{1}", color[4], color[5]), NumberStyles.HexNumber);
				}
				else if (color.Length == 8)
				{
					// Alpha comes first. For example, #80FF0000 gives A=0x80, R=0xFF, G=0, B=0.
					A = byte.Parse(string.Format("{0}{1}", color[0], color[1]), NumberStyles.HexNumber);
					R = byte.Parse(string.Format("{0}{1}", color[2], color[3]), NumberStyles.HexNumber);
					G = byte.Parse(string.Format("{0}{1}", color[4], color[5]), NumberStyles.HexNumber);
					B = byte.Parse(string.Format("{0}{1}", color[6], color[7]), NumberStyles.HexNumber);
				}
				else
				{
					throw new ArgumentException("'" + color + "' is an invalid format string");
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				// Every failure, including the length check inside the try, is rethrown as
				// ArgumentException quoting the trimmed, upper-cased text. The original exception
				// goes only to the console.
				throw new ArgumentException("'" + color + "' is an invalid format string");
			}
		}

		/// <summary>
		/// Returns a string composed of the four colour channels values.
		/// </summary>
		/// <returns>
		///   <see cref="string" />
		/// </returns>
		public override string ToString()
		{
			return string.Format("Alpha: 0x{0:X2}, Red: 0x{1:X2}, Green: 0x{2:X2}, Blue: 0x{3:X2}", A, R, G, B);
		}

		/// <summary>
		/// Determines whether this <see cref="Color" /> instance is equal to the specified colour.
		/// </summary>
		/// <param name="obj">The obj.</param>
		/// <returns>
		///   <c>true</c> if [is equal to color] [the specified obj]; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj is Color color)
			{
				// Equality uses all four channels, which is consistent with GetHashCode.
				if (A.Equals(color.A) && R.Equals(color.R) && G.Equals(color.G) && B.Equals(color.B))
				{
					return true;
				}

				return false;
			}

			// For any other type this falls back to reference equality.
			return base.Equals(obj);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Color" />.
		/// </returns>
		public override int GetHashCode()
		{
			// Equal colours hash equally. Distinct colours can collide, for example (A,R,G,B) =
			// (255,0,0,0) and (0,255,0,0).
			return A ^ R ^ G ^ B;
		}

		/// <summary>
		/// Returns a hex string composed of the four colour channel values.
		/// </summary>
		/// <param name="format">String representing the desired format of the hex values (#RGB or #ARGB).</param>
		/// <returns>If the format was not specified, this method returns the same text as <see cref="ToString()" />. #RRGGBB and #AARRGGBB are supported.</returns>
		/// <exception cref="ArgumentException">Incorrectly formatted format string.</exception>
		public string ToString(string format)
		{
			// A null or blank format gives the descriptive text, not hex.
			if (string.IsNullOrWhiteSpace(format)) { return ToString(); }

			// The format is matched case-insensitively. "#RGB" means six digits and drops alpha.
			// For example, A=0x80, R=0xFF, G=0, B=0 gives #FF0000, and "#ARGB" gives #80FF0000,
			// which Color(string) parses back.
			switch (format.ToUpperInvariant())
			{
				case "#RGB":
					return string.Format("#{0:X2}{1:X2}{2:X2}", R, G, B);
				case "#ARGB":
					return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", A, R, G, B);
				default:
					throw new ArgumentException("'" + format + "' is an invalid format string");
			}
		}
	}

	/// <summary>
	/// Extension methods to make working with the <see cref="Color" /> class easier.
	/// </summary>
	public static class CommonColorExtensions
	{
		/// <summary>
		/// Force a conversion of a <c>double</c> variable between 0.0 and 255.0 to a <c>byte</c> in range 0 to 255.
		/// </summary>
		/// <param name="d">A number or expression yielding a number in the doubleing point domain.</param>
		/// <returns>A clamped value of <see cref="double" /> converted to <see cref="byte" />.</returns>
		public static byte ClampAsPixelColourByte(this double d)
		{
			// Rounds first and then clamps. For example, 255.6 rounds to 256 and clamps to 255,
			// -3.2 clamps to 0, and 12.5 rounds to even, giving 12.
			return (byte)MathEx.Clamp(Math.Round(d), 0d, 255d);
		}

		/// <summary>
		/// Converts the specified <see cref="Color" /> to a HTML hex string.
		/// </summary>
		/// <param name="color">The <see cref="Color" /> to convert.</param>
		/// <returns>The HTML hex string that represents the specified <see cref="Color" />.</returns>
		public static string ToHexString(this Color color)
		{
			// Same output as ToString("#ARGB"), alpha first.
			return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
		}
	}
}
