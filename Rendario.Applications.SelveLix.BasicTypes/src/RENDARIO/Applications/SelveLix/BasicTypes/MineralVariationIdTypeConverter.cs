/*
 * Converts between a mineral variation's description string and its MineralVariationId. The
 * constructor takes the IMineralDatabase from the service locator once, so the locator must be set
 * up before an instance is created. Both conversions then use that database, ignoring the culture.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using CommonServiceLocator;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;

namespace Rendario.Applications.SelveLix.BasicTypes {
	/// <summary>
	/// Originally intended for use in the serializer, to 'decode' a MineralVariationType from its string name
	/// (i.e. "Pyrite FeS2 Pure")<para/>
	/// Note the use of <see cref="ServiceLocator"/>
	/// </summary>
	public class MineralVariationIdTypeConverter : TypeConverter {

		private IMineralDatabase _mineralDatabase;

		public MineralVariationIdTypeConverter() {
			_mineralDatabase = ServiceLocator.Current.GetInstance<IMineralDatabase>();
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			string variationName = (string)value;
			// First throws when no description matches exactly. The match is ordinal and case
			// sensitive, and among duplicate descriptions the first in Variations wins.
			return _mineralDatabase.Variations.First(m => m.Description.Equals(variationName)).Id;
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
			Type destinationType) {
			MineralVariationId idRef = (MineralVariationId)value;
			// Returns only the description, which converts back to the same id when descriptions
			// are unique.
			return _mineralDatabase.VariationsById[idRef].Description;
		}
	}
}
