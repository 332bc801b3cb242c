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
