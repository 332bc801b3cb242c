/*
 * Named, serializable list of element colours with its own Guid. A list is marked not editable
 * when its name matches one of two built-in default names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Maps.Plugin.Phenom.Manager.Types
{
	// Summary: Class for serializing ElementColorList
	[DataContract(IsReference = true)]
	[KnownType(typeof(Guid))]
	[KnownType(typeof(ElementColor))]
	[KnownType(typeof(List<ElementColor>))]
	public class ElementColorList : SerializablePropertiesBase
	{
		[DataMember]
		public List<ElementColor> ContainedElements { get { return Get<List<ElementColor>>(); } set { Set(value); } }

		[DataMember]
		public Guid Guid { get { return Get<Guid>(); } set { Set(value); } }

		[DataMember]
		public string Name { get { return Get<string>(); } set { Set(value); } }

		[DataMember]
		public bool Editable { get { return Get<bool>(); } set { Set(value); } }

		public ElementColorList(string name)
		{
			Name = name;
			// Only the two exact default names lock a list, so any other name, including a
			// different casing, gives an editable list.
			Editable = (name == "Phenom Defaults" || name == "Nanomin Defaults") ? false : true;
			Guid = Guid.NewGuid();
			ContainedElements = new List<ElementColor>();
		}

		/// <summary>
		/// Keeps the supplied Guid instead of generating a new one.
		/// </summary>
		public ElementColorList(string name, Guid guid)
		{
			Name = name;
			Editable = (name == "Phenom Defaults" || name == "Nanomin Defaults") ? false : true;
			Guid = guid;
			ContainedElements = new List<ElementColor>();
		}
	}
}
