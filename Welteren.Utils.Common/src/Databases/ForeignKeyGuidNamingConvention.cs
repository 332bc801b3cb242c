using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// DB context naming convention class that changes foreign key references to office and site GUIDs to replace "<c>_Guid</c>" with "<c>_Id</c>" such that
	/// joins happen correctly between list tables and data tables that refer to GUIDs.
	/// </summary>
	public class ForeignKeyGuidNamingConvention : IStoreModelConvention<AssociationType>
	{
		private const string GuidNameSuffix = "_Guid";

		public void Apply(AssociationType association, global::System.Data.Entity.Infrastructure.DbModel model)
		{
			if (association.IsForeignKey)
			{
				var constraint = association.Constraint;

				// Only a single-column key qualifies. This end must end in "_Guid" and the other
				// end must be named exactly "Id".
				if (NamesShouldBeReplaced(constraint.FromProperties, constraint.ToProperties))
				{
					ReplaceForeignKeyName(constraint.FromProperties[0]);
				}

				// Both ends are checked because either one may be the dependent side.
				if (NamesShouldBeReplaced(constraint.ToProperties, constraint.FromProperties))
				{
					ReplaceForeignKeyName(constraint.ToProperties[0]);
				}
			}
		}

		private bool NamesShouldBeReplaced(
			ReadOnlyMetadataCollection<EdmProperty> properties,
			ReadOnlyMetadataCollection<EdmProperty> otherEndProperties)
		{
			// Composite keys, and ends with different column counts, are never renamed.
			if (properties.Count != otherEndProperties.Count
				|| properties.Count != 1)
			{
				return false;
			}

			return properties[0].Name.EndsWith(GuidNameSuffix)
				&& otherEndProperties[0].Name == "Id";
		}

		private void ReplaceForeignKeyName(EdmProperty property)
		{
			var name = property.Name;
			// Only the suffix changes. For example, Site_Guid becomes Site_Id.
			property.Name = name.Substring(0, name.Length - GuidNameSuffix.Length) + "_Id";
		}
	}
}
