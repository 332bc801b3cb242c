#pragma warning disable 1591

namespace IomOpticsRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;


	/// <summary>
	/// ComImport with this Guid binds new to that COM class. GetDoseInfo returns its result
	/// marshaled as a COM interface pointer, and the doubled \x0 ends the source-interface list.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), Guid("65F48BB5-CF10-4A97-A060-47BE421D6EC8"), ComImport, ComSourceInterfaces("IomOpticsRCW.ICmosProtectorDoseEvents\x0\x0")]
	public partial class CoCmosProtectorDoseClass : ICmosProtectorDose, CoCmosProtectorDose, ICmosProtectorDoseEvents_Event
	{
		// Methods
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern DoseInfo GetDoseInfo();
	}
}


#pragma warning restore 1591
