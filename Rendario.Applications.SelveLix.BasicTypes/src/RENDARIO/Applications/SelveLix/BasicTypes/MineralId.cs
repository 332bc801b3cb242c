using System;

namespace Rendario.Applications.SelveLix.BasicTypes {
	/// <summary>
	/// A wrapper around a GUID used to identifiy a mineral in the database.<para/>
	/// Default instances of a given class of mineral contain no meaningful information beyond this
	/// </summary>
	public sealed class MineralId : IEquatable<MineralId> {
		/// <summary>
		/// An Interface promising that the implementing type has a Mineral ID that can be accessed via a Guid property
		/// </summary>
		public interface IIdSource {

			Guid Guid { get; }

		}

		private readonly Guid _guid;

		/// <summary>
		/// Builds a <see cref="MineralId"/> from an entity that exposes an ID via
		/// <see cref="IIdSource"/>
		/// </summary>
		/// <param name="idSource"></param>
		public MineralId(IIdSource idSource) : this(idSource.Guid) { }

		/// <summary>
		/// The constructor is private, so instances come only from an IIdSource, CreateAnonymous,
		/// or the fixed instances below.
		/// </summary>
		private MineralId(Guid guid) {
			_guid = guid;
		}

		public Guid AsGuid => _guid;

		/// <summary>
		/// The type name prefix keeps this string apart from a bare Guid string.
		/// </summary>
		public string AsUniqueString => $"{GetType().Name}-{_guid.ToString()}";

		public override string ToString() => AsUniqueString;

		/// <summary>
		/// The ID of the "unclassified" mineral
		/// </summary>
		public static MineralId Unclassified => UnclassifiedInstance;

		/// <summary>
		/// The ID of the "unmeasured" mineral
		/// </summary>
		public static MineralId Unmeasured => UnmeasuredInstance;

		/// <summary>
		/// The ID of the "porosity" mineral
		/// </summary>
		public static MineralId Porosity => PorosityInstance;

		/// <summary>
		/// Builds a new <see cref="MineralId"/> instance that is *not* associated with any existing, known mineral instance
		/// </summary>
		/// <returns></returns>
		public static MineralId CreateAnonymous() => new MineralId(Guid.NewGuid());

		//hardcoded to maintain previously existing values
		//This creates some reasonable short hand status for:
		// * calculations which have a pseudo mineral that refers to "UNCLASSIFIED"
		// * Rendario Mineralogical Hit search, where you have "unmeasured" (empty particle)
		// * Porosity
		private static readonly MineralId UnclassifiedInstance = new MineralId(
				new Guid("{FDDCB797-095C-4AB7-B17E-A7F998EA5821}")
			);

		/// <summary>
		/// These fixed Guids must not change, because the code relies on them to keep the values
		/// that existed before.
		/// </summary>
		private static readonly MineralId UnmeasuredInstance = new MineralId(
				new Guid("92E60CDF-30A1-4959-9716-906084A6432B")
			);

		private static readonly MineralId PorosityInstance = new MineralId(Models.BusinessConstants.PorosityMineralId);

		/// <summary>
		/// Equality and hashing use only the Guid, so two instances with the same Guid act as one
		/// key.
		/// </summary>
		public override int GetHashCode() => _guid.GetHashCode();

		public bool Equals(MineralId other) => !ReferenceEquals(other, null) && this._guid == other._guid;

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			if ((object)this == obj) {
				return true;
			}
			// A check on the exact type means a derived object never compares equal to this one.
			if (obj.GetType() != GetType()) {
				return false;
			}
			return Equals(obj as MineralId);
		}

		public static bool operator ==(MineralId obj1, MineralId obj2) {
			//shortcut
			if ((object)obj1 == (object)obj2) {
				return true;
			}
			if ((object)obj1 == null) {
				return false;
			}
			if ((object)obj2 == null) {
				return false;
			}
			return obj1.Equals(obj2);
		}

		public static bool operator !=(MineralId obj1, MineralId obj2) {
			return !(obj1 == obj2);
		}
	}
}
