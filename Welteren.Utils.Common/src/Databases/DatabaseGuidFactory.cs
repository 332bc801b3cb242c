using System;
using System.Data.SqlTypes;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// The factory class to generate a novel GUID that optimises performance when indexing a table. It is useful to create a sequential GUID starting from
	/// <c>c3a1f040-04be-11e1-9d58-485d6013d182</c> (using a node of <c>485d6013d182</c>). This offers the performance increase of a using a non-random GUID
	/// when inserting into an indexed table. When used in this fashion, GUIDs will be preserved in the correct salvage order when sorted.
	/// </summary>
	/// <remarks>
	/// Although this should be used with SQL Server when creating the primary and foreign columns as GUIDs, this should also work with different database
	/// providers (e.g. SQLite using binary GUIDs).</remarks>
	public static class DatabaseGuidFactory
	{
		/// <summary>
		/// This literal has the same form as AsHexSqlReady output: X', then 32 hex digits, then a
		/// closing quote, 35 characters in all. TryParseHexSqlReady accepts that form.
		/// </summary>
		public const string SqlEmptyGuid = "X'00000000000000000000000000000000'";

		/// <summary>
		/// Convert the specified GUID to a hex-ready ChaosSuite SQL version. This takes the form X'0000000000000000000000000000000A' for the number 10
		/// expressed as a GUID.
		/// </summary>
		/// <param name="guid">The GUID to convert to hex.</param>
		/// <returns>The hex version of the GUID.</returns>
		public static string AsHexSqlReady(this Guid guid)
		{
			return "X'" + AsHexString(guid) + "'";
		}

		/// <summary>
		/// Convert the specified GUID to a hex string. This takes the form 0000000000000000000000000000000A for the number 10 expressed as a GUID.
		/// </summary>
		/// <param name="guid">The GUID to convert to hex.</param>
		/// <returns>The hex version of the GUID.</returns>
		public static string AsHexString(this Guid guid)
		{
			// ToByteArray stores the first three GUID fields little-endian, so the hex does not
			// follow Guid.ToString order. For example, 00010203-0405-0607-0809-0a0b0c0d0e0f
			// becomes 030201000504070608090a0b0c0d0e0f.
			var tempBuffer = guid.ToByteArray();

			var stringBuilder = new StringBuilder(tempBuffer.Length * 2);

			foreach (var i in tempBuffer)
			{
				// Each byte gives two lowercase digits, so 16 bytes give 32 characters.
				stringBuilder.AppendFormat("{0:x2}", i);
			}

			return stringBuilder.ToString();
		}

		/// <summary>
		/// Try to parse a GUID in hex format (either "X'0000000000000000000000000000000A'" or "0000000000000000000000000000000A") into a new GUID if possible.
		/// </summary>
		/// <param name="hexReadyGuid">The hex string representing a GUID.</param>
		/// <param name="g">The resulting GUID if the method succeeds. <c>Guid.Empty</c> otherwise.</param>
		/// <returns><c>true</c> if the hex string is a valid GUID representation (according to the hex string definition above).
		/// <c>false</c> otherwise.</returns>
		public static bool TryParseHexSqlReady(string hexReadyGuid, out Guid g)
		{
			g = Guid.Empty;

			if (string.IsNullOrEmpty(hexReadyGuid))
			{
				return false;
			}

			// Lowercasing lets X' and upper-case hex through. Trimming happens before the length
			// checks.
			hexReadyGuid = hexReadyGuid.ToLower().Trim();

			// 35 characters is the prefix x' (2), plus 32 digits, plus the closing quote (1).
			if (hexReadyGuid.Length == 35)
			{
				if (!hexReadyGuid.StartsWith("x'") || !hexReadyGuid.EndsWith("'"))
				{
					return false;
				}

				hexReadyGuid = hexReadyGuid.Substring(2, 32);
			}

			if (hexReadyGuid.Length != 32)
			{
				return false;
			}

			var bytes = new byte[16];

			for (var outIndex = 0; outIndex < 16; outIndex++)
			{
				var hexPair = outIndex*2;
				string digits = null;

				try
				{
					digits = hexReadyGuid.Substring(hexPair, 2);
					// Convert.ToByte throws on a non-hex pair. The catch turns that into false and
					// leaves g as Guid.Empty.
					bytes[outIndex] = Convert.ToByte(digits, 16);
				}
				catch (Exception)
				{
					return false;
				}
			}

			// new Guid(byte[]) reads bytes in the same order that ToByteArray writes them, so this
			// round-trips AsHexString.
			g = new Guid(bytes);
			return true;
		}

		//https://codereview.stackexchange.com/questions/110620/c-version-of-rpcrt4-uuidcreatesequential
		//The RPC函数UuidCreateSequential生成一个序列guid。
		// Even though UuidCreateSequential is documented to return an RpcStatus, the most it ever returns are 0 (RPC_S_OK) or 0x6be (RPC_S_UUID_LOCAL_ONLY).
		// RPC_S_UUID_LOCAL_ONLY - If a reliable (relating to time) and unique UUID cannot be allocated, this warning is returned,
		// else RPC_S_OK. If a reliable and unique UUID can be allocated, UuidCreateSequential will return RPC_S_OK.
		// If a reliable and unique UUID cannot be allocated, UuidCreateSequential will return RPC_S_UUID_LOCAL_ONLY.
		//This warning, which can occur, for instance, if there is a network card failure or a media disconnect,
		// is typically not a problem and can be ignored.
		[DllImport("rpcrt4.dll", SetLastError = true)]
		private static extern int UuidCreateSequential(out Guid guid);

		/// <summary>
		/// Produces a new GUID based on the current (rarely changing) MAC address of the machine. This will produce a roughly salvage-able order GUID
		/// though the number is not guaranteed to be truly salvage-able. When sorted, very few (this function has only been observed to guarantee
		/// uniqueness 9 times out of 10) GUIDs will not be correctly sorted by timestamp.
		/// </summary>
		/// <returns>A shuffled GUID that keeps the existing node the same.</returns>
		public static Guid NextSequentialGuid()
		{
			// Any non-zero status, including the local-only warning, falls back to a random GUID,
			// which carries no sequential order.
			Guid guid;
			try
			{
				if (UuidCreateSequential(out guid) != 0)
				{
					return Guid.NewGuid();
				}
			}
			catch (DllNotFoundException)
			{
				// rpcrt4 exists on Windows only; elsewhere (Mono) the GUID is random as above.
				return Guid.NewGuid();
			}

			// The loop reverses the byte order inside the first three fields (bytes 0-3, 4-5 and
			// 6-7). Bytes 8-15 are copied as they are.
			var guidBytes = guid.ToByteArray();

			var result = new byte[16];

			result[3] = guidBytes[0];
			result[2] = guidBytes[1];
			result[1] = guidBytes[2];
			result[0] = guidBytes[3];

			result[5] = guidBytes[4];
			result[4] = guidBytes[5];

			result[7] = guidBytes[6];
			result[6] = guidBytes[7];

			result[8] = guidBytes[8];
			result[9] = guidBytes[9];
			result[10] = guidBytes[10];
			result[11] = guidBytes[11];
			result[12] = guidBytes[12];
			result[13] = guidBytes[13];
			result[14] = guidBytes[14];
			result[15] = guidBytes[15];

			return new Guid(result);
		}

		/// <summary>
		/// Sorts the elements of a sequence in ascending order according to a key in SQL Server order.
		/// This allows GUIDs generated using the <see cref="DatabaseGuidFactory.NextSequentialGuid" /> method to be ordered correctly.</summary>
		/// <param name="enumerable">A sequence of values to order.</param>
		/// <param name="keySelector">A function to extract a key from an element.</param>
		/// <typeparam name="T">The type of the enumerable input to this function.</typeparam>
		/// <returns> An <see cref="IOrderedEnumerable{T}" /> whose elements are sorted according to a key in SQL Server order.</returns>
		public static IOrderedEnumerable<T> OrderBySqlGuid<T>(this global::System.Collections.Generic.IEnumerable<T> enumerable, Func<T, Guid> keySelector)
		{
			// SqlGuid compares in SQL Server order, with the last six bytes most significant. This
			// is not the same as Guid.CompareTo.
			return enumerable.OrderBy(o => new SqlGuid(keySelector.Invoke(o)));
		}

		/// <summary>
		/// Then by sql guid. This allows GUIDs generated using the <see cref="DatabaseGuidFactory.NextSequentialGuid" /> method to be ordered correctly.</summary>
		/// <typeparam name="T">The type of the elements of <c>source</c>.</typeparam>
		/// <param name="orderedEnumerable">A sequence whose elements to sort.</param>
		/// <param name="keySelector">A function to extract a key from an element.</param>
		/// <returns> An <see cref="IOrderedEnumerable{T}" /> whose elements are sorted according to a key in SQL Server order.</returns>
		public static IOrderedEnumerable<T> ThenBySqlGuid<T>(this IOrderedEnumerable<T> orderedEnumerable, Func<T, Guid> keySelector)
		{
			// Same SQL Server ordering as OrderBySqlGuid, applied to the secondary key.
			return orderedEnumerable.ThenBy(o => new SqlGuid(keySelector.Invoke(o)));
		}
	}
}
