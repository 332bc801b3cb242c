/*
 * Adds property members to three COM classes. Most are explicit interface implementations,
 * reachable only through a reference of the interface type, and the runtime forwards their getters
 * and setters to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DaldeFen
{
	public partial class coTemperatureControl3Class
	{
		extern enTemperatureStateID global::DaldeFen.ITemperatureControl3.CurrentState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern RenleFen.IDewarCollection global::DaldeFen.ITemperatureControl3.DewarCollection { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
	}
}
namespace DaldeFen
{
	public partial class coAutoloaderVacuumClass
	{
        /// <summary>
        /// Public and virtual, so BufferCycle is callable on the class directly, unlike the
        /// explicit VacuumTurboAutoOff below.
        /// </summary>
        public virtual extern RenleFen.IBufferCycle BufferCycle { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// The only member here with a setter.
		/// </summary>
		extern bool global::DaldeFen.IAutoloaderVacuum.VacuumTurboAutoOff { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
	}

	public partial class coSampleManager2Class
	{
		/// <summary>
		/// All five are read-only and explicit; cast a coSampleManager2Class to ISampleManager2 to
		/// read them.
		/// </summary>
		extern int global::DaldeFen.ISampleManager2.NumberOfCassetteSlots { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::DaldeFen.ISampleManager2.IsCasseteInDocker { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enAutoloaderSlotInfo global::DaldeFen.ISampleManager2.StageCartridgeOriginSlot { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enAutoloaderState global::DaldeFen.ISampleManager2.AutoloaderState { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern bool global::DaldeFen.ISampleManager2.IsInitializeAvailable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
