/*
 * Keeps a site's X and Y, which are text in the file, as parsed Length values. The string setters
 * parse during deserialization and the getters format back to text. XLength and YLength expose the
 * parsed values that ImportProject uses for layer placement.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemFileImport
{
	[DataContract(Name = "Position", Namespace = "")]
	public class Position
	{
		[DataMember(Order = 0)]
		public string X
		{
			get
			{
				return x.ToString();
			}
			set
			{
				Rendario.Common.Quantities.Length.TryParse(value, out x);
			}
		}

		[DataMember(Order = 1)]
		public string Y
		{
			get
			{
				return y.ToString();
			}
			set
			{
				Rendario.Common.Quantities.Length.TryParse(value, out y);
			}
		}
		public Rendario.Common.Quantities.Length XLength
		{
			get
			{
				return x;
			}
		}
		public Rendario.Common.Quantities.Length YLength
		{
			get
			{
				return y;
			}
		}

		Rendario.Common.Quantities.Length x;
		Rendario.Common.Quantities.Length y;
	}
}
