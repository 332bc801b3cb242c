/*
 * User-level cryo settings, persisted through data contracts and observed through PropertyChanged;
 * each setter notifies only on a real change. Some settings depend on each other: switching
 * watching off also clears automatic import, and setting Enabled marks it as chosen by the user.
 * After loading, an empty import folder is reset to the built-in default.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Media;

using Rendario.Applications.Perseus.Base.Types;

namespace Plugin.Cryo.Manager
{
	[Serializable]
	[DataContract(IsReference = true, Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager")]
  public class CryoSettings : System.ComponentModel.INotifyPropertyChanged
	{
		#region Constants

		/// <summary>
		/// File formats offered when importing fluorescence data; the field default is iFLM.
		/// </summary>
		public enum ImportFluorescenceFileType
		{
			iFLM,
			Leica
		}

		/// <summary>
		/// Used both as the field initializer and after deserialization, because data contract
		/// loading skips field initializers.
		/// </summary>
		private static readonly string FluorescenceImportDefaultDirectoryDefault = "D:\\";

		#endregion Constants

		#region DataMember Variables

		/// <summary>
		/// Make't so that we can change the default color and have it affect layers that are created after the property is changed.
		/// </summary>
		[DataMember]
		private Color defaultSiteColor = Colors.Cyan;

		[DataMember]
		private bool watchActive;

		/// <summary>
		/// Members with an Order are serialized after the unordered ones, in ascending Order.
		/// </summary>
		[DataMember(Order = 2)]
		private bool automaticImport;

		/// <summary>
		/// Folder that will be watched for new signals.
		/// </summary>
		[DataMember]
		private string watchedDirectory;

		/// <summary>
		/// Stored under an XML name that differs from the field name; changing Name would stop
		/// existing saved values from loading.
		/// </summary>
		[DataMember(Name = "leicaImportDefaultDirectory")]
		private string fluorescenceImportDefaultDirectory = FluorescenceImportDefaultDirectoryDefault;

		/// <summary>
		/// Stays false until the Enabled setter changes the value. This lets callers tell an
		/// untouched default from a user choice, and it is exposed as EnabledIsSet.
		/// </summary>
		[DataMember]
		private bool enabledIsUserSet = false;

		[DataMember]
		private bool enabled = false;

		[DataMember]
		private ImportFluorescenceFileType defaultImportFluorescenceFileType = ImportFluorescenceFileType.iFLM;

    /// <summary>
    /// Null means the value was never set; the property reports it as true.
    /// </summary>
    [DataMember(Order = 3)]
    private bool? restrictMovesUnderIFLM = null;

		#endregion DataMember Variables

		#region init

		/// <summary>
		/// Fix data that has been migrated by handling properties that have been added
		/// </summary>
		/// <param name="context"></param>
		[OnDeserialized]
		private void OnDeserialized(StreamingContext context)
		{
			// set default After "deserialized the data"
			if (string.IsNullOrEmpty(fluorescenceImportDefaultDirectory))
			{
				fluorescenceImportDefaultDirectory = FluorescenceImportDefaultDirectoryDefault;
			}
		}

		#endregion init

		#region Public Properties

		public Color DefaultSiteColor
		{
			get
			{
				return this.defaultSiteColor;
			}
			set
			{
				if (this.defaultSiteColor != value)
				{
					this.defaultSiteColor = value;
					this.OnPropertyChanged("DefaultSiteColor");
				}
			}
		}

		public bool WatchActive
		{
			get
			{
				return this.watchActive;
			}
			set
			{
				if (this.watchActive != value)
				{
					this.watchActive = value;
					this.OnPropertyChanged("WatchActive");
					// Automatic import depends on watching, so turning watching off also turns
					// import off and raises a second notification for AutomaticImport. Turning
					// watching on leaves import unchanged.
					if (!this.watchActive)
					{
						this.AutomaticImport = false;
					}
				}
			}
		}

		public bool AutomaticImport
		{
			get
			{
				return this.automaticImport;
			}
			set
			{
				if (this.automaticImport != value)
				{
					this.automaticImport = value;
					this.OnPropertyChanged("AutomaticImport");
				}
			}
		}

		public string WatchedDirectory
		{
			get
			{
				return this.watchedDirectory;
			}
			set
			{
				if (this.watchedDirectory != value)
				{
					this.watchedDirectory = value;
					this.OnPropertyChanged("WatchedDirectory");
				}
			}
		}

		public string FluorescenceImportDefaultDirectory
		{
			get
			{
				return this.fluorescenceImportDefaultDirectory;
			}
			set
			{
				if (this.fluorescenceImportDefaultDirectory != value)
				{
					this.fluorescenceImportDefaultDirectory = value;
					this.OnPropertyChanged("FluorescenceImportDefaultDirectory");
				}
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}
			set
			{
				if (this.enabled != value)
				{
					this.enabled = value;
					// Set only on a real change, so assigning the current value does not count as
					// a user choice.
					this.enabledIsUserSet = true;
					this.OnPropertyChanged("Enabled");
				}
			}
		}

		public ImportFluorescenceFileType DefaultImportFluorescenceFileType
		{
			get
			{
				return this.defaultImportFluorescenceFileType;
			}
			set
			{
				if (this.defaultImportFluorescenceFileType != value)
				{
					this.defaultImportFluorescenceFileType = value;
					this.OnPropertyChanged("DefaultImportFluorescenceFileType");
				}
			}
		}

		public bool EnabledIsSet
		{
			get
			{
				return this.enabledIsUserSet;
			}
		}

    public bool RestrictMovesUnderIFLM
    {
      get
      {
        // An unset value means restricted.
        return restrictMovesUnderIFLM ?? true;
      }
      set
      {
        // The first assignment always stores a value and notifies, even when it equals the
        // reported default of true.
        if (!restrictMovesUnderIFLM.HasValue || restrictMovesUnderIFLM.Value != value)
        {
          restrictMovesUnderIFLM = value;
          OnPropertyChanged("RestrictMovesUnderIFLM");
        }
      }
    }

    #endregion

    #region Events
    /// <summary>
    /// Notifies the target when a property has changed.
    /// </summary>
    [field: NonSerialized]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged(string propertyName)
    {
      if (this.PropertyChanged != null)
      {
        this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }
    }
    #endregion
  }
}
