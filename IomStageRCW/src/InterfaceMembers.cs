/*
 * Adds IsExchangeSafe to SpecimenHolderSafetyClass as an explicit getter that the runtime
 * dispatches, readable only through ISpecimenHolderSafety.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
	public partial class SpecimenHolderSafetyClass
	{
		extern bool global::IomStageRCW.ISpecimenHolderSafety.IsExchangeSafe { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
