using System;
using Newtonsoft.Json;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// An encoded database field class that allows serialisation and deserialisation of arbitrary objects when they are not supported on the underlying
	/// database (such as SQLite).</summary>
	/// <typeparam name="T">The type of the encoded field.</typeparam>
	public class EncodedField<T>
	{
		/// <summary>
		/// TypeNameHandling.None means no $type metadata is honoured, so the JSON cannot choose the
		/// runtime type. These settings are used only when reading.
		/// </summary>
		private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.None,
			Formatting = Formatting.None
		};

		/// <summary>
		/// SetValue passes only this formatting, so writing uses Json.NET's default settings and
		/// not SerializerSettings.
		/// </summary>
		private const Formatting DefaultJsonFormatting = Formatting.None;

		private readonly Func<string> _rawData;
		private readonly Action<string> _setRawData;

		private readonly object _lockObject;

		private T _value;

		/// <summary>
		/// Initialises a new instance of the <see cref="EncodedField{T}" /> class. You should not need to call this constructor
		/// since you can use an implicit cast function on code like this:
		/// <code>double[] x; int[] y;...; x = (EncodedDoubleArray) y;</code>.</summary>
		/// <param name="rawData">The raw serialised binary data passed in from the database.</param>
		/// <param name="setRawData">The set function that allows this class to set the serialised data before updating the database.</param>
		public EncodedField(Func<string> rawData, Action<string> setRawData)
		{
			_rawData = rawData;
			_setRawData = setRawData;
			_lockObject = new object();
		}

		/// <summary>
		/// Gets the decoded value of the field encoded in the database.</summary>
		/// <returns>The decoded value of the databaes field.</returns>
		public T GetValue()
		{
			if (_value == null)
			{
				lock (_lockObject)
				{
					if (_value == null)
					{
						var rawString = _rawData();
						// A null or empty column decodes to default, which is null for arrays and
						// not an empty array. Because the cached value stays null, the raw data is
						// read again on each call.
						_value = string.IsNullOrEmpty(rawString) ? default : JsonConvert.DeserializeObject<T>(rawString, SerializerSettings);
					}
				}
			}

			return _value;
		}

		/// <summary>
		/// Set the value to be encoded in the database.
		/// </summary>
		/// <param name="value">The value to be inserted in the database field.</param>
		public void SetValue(T value)
		{
			lock (_lockObject)
			{
				// The same instance is cached. Later changes to the array show up in GetValue, but
				// they reach the stored JSON only through another SetValue.
				_value = value;
				// Ok to have rawstring be null (a null string means set the database column to null)
				_setRawData(value != null ? JsonConvert.SerializeObject(value, DefaultJsonFormatting) : null);
			}
		}
	}
}
