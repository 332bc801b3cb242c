/*
 * Exposes a wrapped acquisition output object as ICapAcquisitionOutput. A subclass provides the
 * raw Output pipeline source from the object stored at construction, and the explicit interface
 * getter fetches it through COMUtils.Try with the CameraDetectorException type.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Pipeline;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
	public abstract class CapAcquisitionOutputBase<TIOMIAcquisitionOutput> : ICapAcquisitionOutput
		where TIOMIAcquisitionOutput : class
	{
		#region Internal properties
		protected TIOMIAcquisitionOutput IOMAcquisitionOutput { get; }
		#endregion

		#region Protected abstract properties
		protected abstract IPipelineSource Output { get; }
		#endregion

		protected CapAcquisitionOutputBase(TIOMIAcquisitionOutput iomAcquisitionOutput)
		{
			IOMAcquisitionOutput = iomAcquisitionOutput.ThrowWhenNull(nameof(iomAcquisitionOutput));
		}

		#region Implementation of ICapAcquisitionOutput
		/// <summary>
		/// The explicit implementation keeps this wrapped getter apart from the protected getter of
		/// the same name.
		/// </summary>
		IPipelineSource ICapAcquisitionOutput.Output =>
			COMUtils.Try(() => Output, typeof(CameraDetectorException));
		#endregion
	}
}
