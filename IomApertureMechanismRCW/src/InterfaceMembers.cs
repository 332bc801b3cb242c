/*
 * Implements the IApertureMechanism properties on the aperture mechanism class as get-only
 * accessors with no C# body; InternalCall hands each implementation to the runtime. Because they
 * are explicit interface members, a caller reaches them only through an IApertureMechanism
 * reference and not through CoApertureMechanismClass directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomApertureMechanismRCW
{
	public partial class CoApertureMechanismClass
	{
		/// <summary>
		/// Id, Type and State return enums; the value the server gives is not checked against the
		/// enum's named members.
		/// </summary>
		extern enApertureMechanism global::IomApertureMechanismRCW.IApertureMechanism.Id { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// The name arrives as a COM BSTR and is turned into a managed string on return.
		/// </summary>
		extern string global::IomApertureMechanismRCW.IApertureMechanism.Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }
		extern enApertureMechanismType global::IomApertureMechanismRCW.IApertureMechanism.Type { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern enApertureMechanismState global::IomApertureMechanismRCW.IApertureMechanism.State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		/// <summary>
		/// Apertures, SelectedAperture and StripPosition come back as COM interface pointers,
		/// wrapped in the managed types shown.
		/// </summary>
		extern IApertureCollection global::IomApertureMechanismRCW.IApertureMechanism.Apertures { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern IAperture global::IomApertureMechanismRCW.IApertureMechanism.SelectedAperture { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomApertureMechanismRCW.IApertureMechanism.IsRetractable { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern Rendario.Common.gen.CoordinateFloat global::IomApertureMechanismRCW.IApertureMechanism.StripPosition { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]  get; }
		extern bool global::IomApertureMechanismRCW.IApertureMechanism.IsBlocked { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern int global::IomApertureMechanismRCW.IApertureMechanism.CurrentPhasePlatePresetPosition { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
