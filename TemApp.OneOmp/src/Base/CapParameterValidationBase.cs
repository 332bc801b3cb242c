using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Implementation for <see cref="ICapParameterValidation"/>.
    /// This class adds common behaviors for all <see cref="TIOMIParameterValidation"/> enabled.
    /// </summary>
    public abstract class CapParameterValidationBase<TIOMIParameterValidation> : ICapParameterValidation
    where TIOMIParameterValidation : class
    {
        protected CapParameterValidationBase(TIOMIParameterValidation iomParameterValidation)
        {
            IOMParameterValidation = iomParameterValidation.ThrowWhenNull(nameof(iomParameterValidation));
        }

        #region ICapParameterValidation members

        /// <summary>
        /// Passes the method group directly; any failure while revising is reported as
        /// CameraDetectorException.
        /// </summary>
        bool ICapParameterValidation.Revise() => COMUtils.Try(Revise, typeof(CameraDetectorException));

        protected abstract bool Revise();

        #endregion

        /// <summary>
        /// Gets the <see cref="TIOMIParameterValidation"/> instance.
        /// </summary>
        protected TIOMIParameterValidation IOMParameterValidation { get; }
    }
}
