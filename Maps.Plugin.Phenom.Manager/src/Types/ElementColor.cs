/*
 * Serializable pairing of a chemical element's symbol and atomic number with a display colour,
 * backed by the base class's property store.
 */
using PhenomWorld.Net.Edx;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace Maps.Plugin.Phenom.Manager.Types
{
	// Summary: Class for serializing ElementColor
	[DataContract(IsReference = true)]
	[KnownType(typeof(Color))]
	public class ElementColor : SerializablePropertiesBase
	{
		[DataMember]
		public string Symbol { get { return Get<string>(); } set { Set(value); } }

		[DataMember]
		public int AtomicNumber { get { return Get<int>(); } set { Set(value); } }

		[DataMember]
		public Color Color { get { return Get<Color>(); } set { Set(value); } }

		public ElementColor(string symbol, int atomicNumber, Color color)
		{
			Symbol = symbol;
			AtomicNumber = atomicNumber;
			Color = color;
		}

		public ElementColor(Element element, Color color)
		{
			// The element enum's name becomes the symbol, and its numeric value becomes the atomic
			// number.
			Symbol = element.ToString();
			AtomicNumber = (int)element;
			Color = color;
		}
	}
}
