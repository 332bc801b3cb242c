using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	public sealed class RecipeId
	{
		#region IIDSource Interface 
		public interface IIdSource
		{
			Guid Guid { get; }
		}
		#endregion

		#region Variables
		/// <summary>
		/// uuid of the recipe stored as guid value
		/// </summary>
		private readonly Guid _guid;
		#endregion

		#region Property 
		/// <summary>
		/// This readonly property returns an empty RecipeId
		/// </summary>
		public static RecipeId EmptyRecipeId
		{
			get
			{
				// A new instance is returned on each read; it equals any other id holding
				// Guid.Empty through Equals and ==.
				return new RecipeId(Guid.Empty);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Builds an id straight from a raw Guid, skipping the IIdSource path the public
		/// constructor takes.
		/// </summary>
		[Obsolete]
		public static RecipeId FromGuid(Guid guid)
		{
			return new RecipeId(guid);
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of the <see cref="RecipeId"/> class.
		/// </summary>
		public RecipeId(IIdSource idSource)
		{
			// Throws NullReferenceException when idSource is null.
			_guid = idSource.Guid;
		}

		private RecipeId(Guid guid)
		{
			_guid = guid;
		}
		#endregion

		#region Guid
		/// <summary>
		/// The Guid representation of a RecipeId.
		/// </summary>
		public Guid AsGuid
		{
			get
			{
				return _guid;
			}
		}

		/// <summary>
		/// Returns a string that represents this instance.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return string.Format("RecipeId {0}", _guid);
		}
		#endregion
		#region Equals & HashCode

		/// <summary>
		/// Implements the operator ==.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>The result of the operator.</returns>
		public static bool operator ==(RecipeId left, RecipeId right)
		{
			// Goes through object.Equals, which handles null on either side before calling the
			// override, so the operator does not recurse.
			return Equals(left, right);
		}

		/// <summary>
		/// Implements the operator !=.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="right">The right.</param>
		/// <returns>
		/// The result of the operator.
		/// </returns>
		public static bool operator !=(RecipeId left, RecipeId right)
		{
			return !Equals(left, right);
		}

		private static bool EqualsInternal(RecipeId left, RecipeId right)
		{
			return left.AsGuid == right.AsGuid;
		}

		/// <summary>
		/// Determines whether the specified <see cref="RecipeId" /> is equal to this instance.
		/// </summary>
		/// <param name="right">The right.</param>
		/// <returns></returns>
		public bool Equals(RecipeId right)
		{
			return !ReferenceEquals(right, null) && (ReferenceEquals(this, right) || EqualsInternal(this, right));
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
		/// </summary>
		/// <param name="right">The right.</param>
		/// <returns></returns>
		public override bool Equals(object right)
		{
			// The exact-type check keeps the cast from failing on objects of other types.
			return right != null && (ReferenceEquals(this, right) || ((GetType() == right.GetType()) && EqualsInternal(this, (RecipeId)right)));
		}

		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		public override int GetHashCode()
		{
			// Both operands hash the same Guid, so the result is derived from the Guid alone. Ids
			// that are equal under Equals therefore always give the same hash.
			return (AsGuid.GetHashCode() * 397) ^ AsGuid.GetHashCode();
		}

		#endregion
	}
}
