using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Reflection;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Naming convention class that ensures private properties, that do NOT have an accessor, are visible to the database context layer as if they are.
	/// </summary>
	public sealed class NonPublicColumnAttributeConvention : Convention
	{
		/// <summary>
		/// Initialises a new instance of the <see cref="NonPublicColumnAttributeConvention"/> class.
		/// </summary>
		public NonPublicColumnAttributeConvention()
		{
			// Having skips a type when the helper returns null. That is why the helper returns
			// null rather than an empty list.
			Types().Having(NonPublicPropertiesWithColumnAttributes)
				.Configure((config, properties) =>
				{
					foreach (var propInfo in properties)
					{
						config.Property(propInfo);
					}
				});
		}

		/// <summary>
		/// Finds the non public properties with column attributes that we should apply this naming convention to in order to
		/// bring them into view.
		/// </summary>
		/// <param name="type">The type to check column attributes against.</param>
		/// <returns>An enumerable list of the non public property info objects <c>null</c> if no properties were found.</returns>
		private IEnumerable<PropertyInfo> NonPublicPropertiesWithColumnAttributes(Type type)
		{
			// Only non-public instance properties are searched. Private properties declared on
			// base types are not returned by GetProperties, so they are not mapped from here.
			var privateList = type.GetProperties(BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.NonPublic)
								.Where(propInfo => propInfo.GetCustomAttributes(typeof(ColumnAttribute), true).Any())
								.ToArray();
			return !privateList.Any() ? null : privateList;
		}
	}
}
