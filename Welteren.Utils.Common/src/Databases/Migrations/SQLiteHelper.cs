using System;
using System.Text.RegularExpressions;

namespace Welteren.Utils.Common.Databases.Migrations
{
	/// <summary>
	/// Builds GUID literals in the same byte layout as Guid.ToByteArray, which matches BinaryGuid
	/// storage.
	/// </summary>
	public static class SQLiteHelper
	{
		/// <summary>
		/// Breaks the GUID parts into capture groups.
		/// </summary>
		private const string QuoteRegex = "\\b([A-F0-9]{2})([A-F0-9]{2})([A-F0-9]{2})([A-F0-9]{2})-([A-F0-9]{2})([A-F0-9]{2})-([A-F0-9]{2})([A-F0-9]{2})-([A-F0-9]{2})([A-F0-9]{2})-([A-F0-9]{12})\\b";

		/// <summary>
		/// Performs the GUID conversion.
		/// </summary>
		private const string SubstitutionRegex = "X'$4$3$2$1$6$5$8$7$9$10$11'";

		/// <summary>
		/// Gets a new GUID for a SQLite database.
		/// </summary>
		/// <returns>The new GUID as a SQLite hex literal.</returns>
		public static string GetNewGuid()
		{
			// Upper case is required because the pattern only matches A-F.
			var str = Guid.NewGuid().ToString().ToUpper();

			// Reverses the bytes of the first three groups. For example,
			// 00112233-4455-6677-8899-AABBCCDDEEFF becomes X'33221100554477668899AABBCCDDEEFF'.
			return Regex.Replace(str, QuoteRegex, SubstitutionRegex);
		}
	}
}
