/*
 * Gives the base class the IOM acquisition output as a pipeline source, cast with As each time
 * Output is read instead of being stored.
 */
using Rendario.Imaging.gen.Pipeline;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Base;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
	public class CapAcquisitionOutput : CapAcquisitionOutputBase<IAcquisitionOutput>
	{
		protected override IPipelineSource Output => IOMAcquisitionOutput.Output.As<IPipelineSource>();

		public CapAcquisitionOutput(IAcquisitionOutput iomAcquisitionOutput)
			: base(iomAcquisitionOutput)
		{ }
	}
}
