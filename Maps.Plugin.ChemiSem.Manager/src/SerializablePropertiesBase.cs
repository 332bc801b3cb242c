/*
 * Base for parameter objects that keep every property value in one serialized dictionary keyed by
 * property name. Derived properties call Get and Set without naming themselves, because
 * CallerMemberName supplies the key. Set stores a value and raises PropertyChanged only when the
 * value differs, and FlushParametersLog writes the dictionary as indented text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;

namespace Maps.Plugin.ChemiSem.Manager
{
	[DataContract(IsReference = true)]
	public abstract class SerializablePropertiesBase : INotifyPropertyChanged
	{
		protected T Get<T>([CallerMemberName] string propertyName = null)
		{
			if (properties.TryGetValue(propertyName, out var value))
				return (T)value;

			var type = typeof(T);
			// A property that was never set returns its type's default, for example 0 for int or
			// null for a reference type.
			return (T)(type.IsValueType ? Activator.CreateInstance(type) : (object)null);
		}

		protected bool Set<T>(T newValue, [CallerMemberName] string propertyName = null)
		{
			var value = Get<T>(propertyName);

			if (!EqualityComparer<T>.Default.Equals(newValue, (T)(dynamic)value))
			{
				properties[propertyName] = newValue;
				OnPropertyChanged(propertyName);
				return true;
			}
			return false;
		}

		[DataMember] private Dictionary<string, object> properties = new();

		/// <summary>
		/// DataContract deserialization does not run field initializers, so the dictionary can be
		/// null here; Initialize recreates it.
		/// </summary>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			Initialize();
		}

		protected string FlushParametersLog(string leading = "")
		{
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kvp in properties)
			{
				// Writes one line per entry, indented by one more tab per nesting level. Nested
				// objects recurse, collection items are written as " a; b;", and nulls print "-".
				sb.Append(leading + "\t" + kvp.Key + ":");

				if (kvp.Value is SerializablePropertiesBase subStateObject)
				{
					sb.AppendLine();
					sb.Append(subStateObject.FlushParametersLog(leading + "\t"));
				}
				else if (kvp.Value is IEnumerable collectionValue)
				{
					foreach (var value in collectionValue)
						sb.Append($" {value};");
				}
				else
				{
					sb.Append($" {kvp.Value ?? "-"}");
				}

				sb.AppendLine();
			}

			return sb.ToString();
		}

		protected virtual void Initialize()
		{
			if (properties is null)
			{
				properties = new Dictionary<string, object>();
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
