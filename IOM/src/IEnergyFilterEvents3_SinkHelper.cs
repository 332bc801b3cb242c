/*
 * Receives energy-filter change notifications through the IEnergyFilterEvents3 interface and
 * forwards each one to a matching public delegate field. Each interface method checks its own
 * delegate and, if one is assigned, calls it with the argument it was given, unchanged. A method
 * whose delegate is null returns without doing anything, so that notification is dropped. The
 * constructor starts every delegate as null and the int cookie as zero, so no notification reaches
 * anyone until a delegate field is assigned.
 */
namespace IOM
{

	using global::System;
	using global::System.Reflection;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so COM clients reach
	/// this object only through the interfaces it implements. FHidden hides the type from
	/// type-library browsers.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IEnergyFilterEvents3_SinkHelper : IEnergyFilterEvents3
	{
		/// <summary>
		/// Each delegate field is public and starts as null, and each is read by exactly one
		/// interface method. Because these are delegate fields, several handlers can be combined
		/// into one field, and invoking it runs them in the order they were combined.
		/// </summary>
		public IEnergyFilterEvents3_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;

		public IEnergyFilterEvents3_ModeChangedEventHandler m_ModeChangedDelegate;

		public IEnergyFilterEvents3_ApertureChangedEventHandler m_ApertureChangedDelegate;

		public IEnergyFilterEvents3_DispersionChangedEventHandler m_DispersionChangedDelegate;

		public IEnergyFilterEvents3_ActiveDriftTubeSettingChangedEventHandler m_ActiveDriftTubeSettingChangedDelegate;

		public IEnergyFilterEvents3_SupportedDispersionsChangedEventHandler m_SupportedDispersionsChangedDelegate;

		public IEnergyFilterEvents3_IlluminateDetectorUniformlyChangedEventHandler m_IlluminateDetectorUniformlyChangedDelegate;

		public IEnergyFilterEvents3_SupportsIlluminateDetectorUniformlyChangedEventHandler m_SupportsIlluminateDetectorUniformlyChangedDelegate;

		public IEnergyFilterEvents3_PrismEnergyShiftChangedEventHandler m_PrismEnergyShiftChangedDelegate;

		public IEnergyFilterEvents3_HighTensionEnergyShiftChangedEventHandler m_HighTensionEnergyShiftChangedDelegate;

		public IEnergyFilterEvents3_SupportedMagnificationsChangedEventHandler m_SupportedMagnificationsChangedDelegate;

		public IEnergyFilterEvents3_MagnificationChangedEventHandler m_MagnificationChangedDelegate;

		public IEnergyFilterEvents3_HighTensionEnergyShiftIsAvailableChangedEventHandler m_HighTensionEnergyShiftIsAvailableChangedDelegate;

		public IEnergyFilterEvents3_HighTensionEnergyShiftSettledEventHandler m_HighTensionEnergyShiftSettledDelegate;

		public IEnergyFilterEvents3_SupportedModesChangedEventHandler m_SupportedModesChangedDelegate;

		/// <summary>
		/// The constructor sets this to zero, and none of the methods in this class read or change
		/// it.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Every notification method follows the same pattern as this one. A null delegate means
		/// the call is a no-op. Otherwise the handler runs on the caller's thread, and any
		/// exception it throws propagates back out of this method to whoever raised the
		/// notification.
		/// </summary>
		public void IsAvailableChanged(bool IsAvailable)
		{
			if (m_IsAvailableChangedDelegate != null)
			{
				m_IsAvailableChangedDelegate(IsAvailable);
			}
		}

		public void ModeChanged(EnergyFilterMode EnergyFilterMode)
		{
			if (m_ModeChangedDelegate != null)
			{
				m_ModeChangedDelegate(EnergyFilterMode);
			}
		}

		/// <summary>
		/// Interface references such as the aperture object are passed straight to the handler. No
		/// null check is made on the argument itself, so a null reference reaches the handler as
		/// null.
		/// </summary>
		public void ApertureChanged(IEnergyFilterAperture2 pIEnergyFilterAperture)
		{
			if (m_ApertureChangedDelegate != null)
			{
				m_ApertureChangedDelegate(pIEnergyFilterAperture);
			}
		}

		public void DispersionChanged(IEnergyFilterDispersion2 pIEnergyFilterDispersion)
		{
			if (m_DispersionChangedDelegate != null)
			{
				m_DispersionChangedDelegate(pIEnergyFilterDispersion);
			}
		}

		public void ActiveDriftTubeSettingChanged(EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting)
		{
			if (m_ActiveDriftTubeSettingChangedDelegate != null)
			{
				m_ActiveDriftTubeSettingChangedDelegate(pIEnergyFilterDriftTubeSetting);
			}
		}

		public void SupportedDispersionsChanged(IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection)
		{
			if (m_SupportedDispersionsChangedDelegate != null)
			{
				m_SupportedDispersionsChangedDelegate(pIEnergyFilterDispersionCollection);
			}
		}

		public void IlluminateDetectorUniformlyChanged(bool IlluminateDetectorUniformlyChanged)
		{
			if (m_IlluminateDetectorUniformlyChangedDelegate != null)
			{
				m_IlluminateDetectorUniformlyChangedDelegate(IlluminateDetectorUniformlyChanged);
			}
		}

		public void SupportsIlluminateDetectorUniformlyChanged(bool SupportsIlluminateDetectorUniformly)
		{
			if (m_SupportsIlluminateDetectorUniformlyChangedDelegate != null)
			{
				m_SupportsIlluminateDetectorUniformlyChangedDelegate(SupportsIlluminateDetectorUniformly);
			}
		}

		public void PrismEnergyShiftChanged(double Value)
		{
			if (m_PrismEnergyShiftChangedDelegate != null)
			{
				m_PrismEnergyShiftChangedDelegate(Value);
			}
		}

		public void HighTensionEnergyShiftChanged(double Value)
		{
			if (m_HighTensionEnergyShiftChangedDelegate != null)
			{
				m_HighTensionEnergyShiftChangedDelegate(Value);
			}
		}

		public void SupportedMagnificationsChanged(IEnergyFilterMagnificationCollection2 pICollection)
		{
			if (m_SupportedMagnificationsChangedDelegate != null)
			{
				m_SupportedMagnificationsChangedDelegate(pICollection);
			}
		}

		public void MagnificationChanged(IEnergyFilterMagnification2 pIMagnification)
		{
			if (m_MagnificationChangedDelegate != null)
			{
				m_MagnificationChangedDelegate(pIMagnification);
			}
		}

		public void HighTensionEnergyShiftIsAvailableChanged(bool IsAvailable)
		{
			if (m_HighTensionEnergyShiftIsAvailableChangedDelegate != null)
			{
				m_HighTensionEnergyShiftIsAvailableChangedDelegate(IsAvailable);
			}
		}

		/// <summary>
		/// This carries the settled energy shift as a double. It is kept apart from
		/// HighTensionEnergyShiftChanged, which also takes a double, so each value goes to its own
		/// delegate.
		/// </summary>
		public void HighTensionEnergyShiftSettled(double energyShift)
		{
			if (m_HighTensionEnergyShiftSettledDelegate != null)
			{
				m_HighTensionEnergyShiftSettledDelegate(energyShift);
			}
		}

		/// <summary>
		/// The array is handed to the handler as received, so an empty or null array reaches the
		/// handler unchanged.
		/// </summary>
		public void SupportedModesChanged(EnergyFilterMode[] energyFilterModeCollection)
		{
			if (m_SupportedModesChangedDelegate != null)
			{
				m_SupportedModesChangedDelegate(energyFilterModeCollection);
			}
		}

		/// <summary>
		/// Being internal, this constructor can be called only from the same assembly. The explicit
		/// assignments give each field the same values the runtime would give it by default.
		/// </summary>
		internal IEnergyFilterEvents3_SinkHelper()
		{
			m_dwCookie = 0;
			m_IsAvailableChangedDelegate = null;
			m_ModeChangedDelegate = null;
			m_ApertureChangedDelegate = null;
			m_DispersionChangedDelegate = null;
			m_ActiveDriftTubeSettingChangedDelegate = null;
			m_SupportedDispersionsChangedDelegate = null;
			m_IlluminateDetectorUniformlyChangedDelegate = null;
			m_SupportsIlluminateDetectorUniformlyChangedDelegate = null;
			m_PrismEnergyShiftChangedDelegate = null;
			m_HighTensionEnergyShiftChangedDelegate = null;
			m_SupportedMagnificationsChangedDelegate = null;
			m_MagnificationChangedDelegate = null;
			m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
			m_HighTensionEnergyShiftSettledDelegate = null;
			m_SupportedModesChangedDelegate = null;
		}
	}
}
