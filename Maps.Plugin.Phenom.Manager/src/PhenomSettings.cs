/*
 * Holds plugin-wide persisted settings: known instruments with default and last-used choices, the
 * offline start flag, element colour lists with the active list's GUID, and the post-acquisition
 * flags, all stored through the base class's keyed Get/Set. The constructor runs Initialize, which
 * makes sure both lists exist, so the add and remove methods can call list methods directly.
 * Changes to list contents do not pass through Set, so those methods raise the change notification
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Maps.Plugin.Phenom.Manager.Interfaces;
using Maps.Plugin.Phenom.Manager.Types;

namespace Maps.Plugin.Phenom.Manager
{
	[DataContract (IsReference = true)]
	[KnownType(typeof(List<PhenomInstrument>))]
	[KnownType(typeof(PhenomInstrument))]
	[KnownType(typeof(Guid))]
	[KnownType(typeof(ElementColorList))]
	[KnownType(typeof(List<ElementColorList>))]
	public class PhenomSettings : SerializablePropertiesBase, IPhenomSettings
	{
		#region public properties

		public List<PhenomInstrument> KnownPhenomInstruments
		{
			get { return Get<List<PhenomInstrument>>("KnownPhenomInstruments"); }
			private set { Set(value, "KnownPhenomInstruments"); }
		}

		public PhenomInstrument DefaultPhenomInstrument
		{
			get { return Get<PhenomInstrument>("DefaultPhenomInstrument"); }
			set { Set(value, "DefaultPhenomInstrument"); }
		}

		public PhenomInstrument LastPhenomInstrument
		{
			get { return Get<PhenomInstrument>("LastPhenomInstrument"); }
			set { Set(value, "LastPhenomInstrument"); }
		}

		public bool StartOffline
		{
			get { return Get<bool>("StartOffline"); }
			set { Set(value, "StartOffline"); }
		}

        public Guid ActiveElementColorList
        {
            get { return Get<Guid>("ActiveElementColorList"); }
            set { Set(value, "ActiveElementColorList"); }
        }

        public List<ElementColorList> ElementColors
        {
            get { return Get<List<ElementColorList>>("ElementColors"); }
            set { Set(value, "ElementColors"); }
        }

        public bool PumpToHiVacWhenDone
        {
            get { return Get<bool>("PumpToHiVacWhenDone"); }
            set { Set(value, "PumpToHiVacWhenDone"); }
        }

        public bool MoveToNavCamWhenDone
        {
            get { return Get<bool>("MoveToNavCamWhenDone"); }
            set { Set(value, "MoveToNavCamWhenDone"); }
        }

        public bool GoToStandbyWhenDone
        {
            get { return Get<bool>("GoToStandbyWhenDone"); }
            set { Set(value, "GoToStandbyWhenDone"); }
        }
        #endregion

        #region Constructor

        public PhenomSettings()
		{
			// Set before Initialize.
			StartOffline = false;
			Initialize();
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Remove-then-add replaces an entry that List.Remove finds equal and moves it to the end;
		/// when none matches it simply appends, so no duplicates build up.
		/// </summary>
		public void AddOrUpdateKnownPhenomInstrument(PhenomInstrument phenomInstrument)
		{
			KnownPhenomInstruments.Remove(phenomInstrument);
			KnownPhenomInstruments.Add(phenomInstrument);

			OnPropertyChanged("KnownPhenomInstruments");
		}

		/// <summary>
		/// Default and last-used are cleared when they compare equal with == to the removed
		/// instrument, so neither can refer to an instrument no longer in the list.
		/// </summary>
		public void RemoveKnownPhenomInstrument(PhenomInstrument phenomInstrument)
		{
			KnownPhenomInstruments.Remove(phenomInstrument);
			if(DefaultPhenomInstrument == phenomInstrument)
			{
				DefaultPhenomInstrument = null;
			}

			if(LastPhenomInstrument == phenomInstrument)
			{
				LastPhenomInstrument = null;
			}

			OnPropertyChanged("KnownPhenomInstruments");
		}

		#endregion

		#region Overrides of PropertiesBase

		/// <summary>
		/// The null checks keep lists that already hold values and create empty ones only where
		/// missing.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			if(KnownPhenomInstruments == null)
				KnownPhenomInstruments = new List<PhenomInstrument>();
			if(ElementColors == null)
				ElementColors = new List<ElementColorList>();
		}

		#endregion
	}
}
