using System.Collections.Generic;

namespace Rendario.Common.gen.Metadata
{
	/// <summary>
	/// Metadata values with their units that the application adds to an acquired image beside
	/// the server's metadata, keyed by name.
	/// </summary>
	public class MetadataQuantified
	{
		private readonly Dictionary<string, KeyValuePair<double, string>> values = new Dictionary<string, KeyValuePair<double, string>>();

		public IReadOnlyDictionary<string, KeyValuePair<double, string>> Values => values;

		public bool Contains(string name) => values.ContainsKey(name);

		public void Set(string name, double value, string unit) => values[name] = new KeyValuePair<double, string>(value, unit);
	}
}
