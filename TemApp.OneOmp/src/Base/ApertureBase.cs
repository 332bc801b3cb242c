/*
 * Adapts a platform aperture object of type TIOMIAperture to the Omp.IAperture interface.
 * Subclasses supply the aperture data through protected abstract members. Each explicit interface
 * member reads or writes the matching protected member inside COMUtils.Try. Each call passes
 * ApertureMechanismException as the exception type and a message from
 * IOM4.ErrorCodes.OverrideCOMMessage tagged with the member name.
 */
namespace TemApp.OneOmp.Base
{
    #region Using Directives

    using TemApp.Core.Utilities.Extensions;
    using Omp = Rendario.Applications.Common.Omp.Interface;
    using Vector = Rendario.Applications.Common.Types.Vector;

    #endregion

    /// <summary>
    /// TIOMIAperture is restricted to reference types so the null check in the constructor applies
    /// to it and the wrapped object can be exposed as IOMSource.
    /// </summary>
    public abstract class ApertureBase<TIOMIAperture>
        : Core.Utilities.Models.CacheableModel, Omp.IAperture
        where TIOMIAperture : class
    {
        #region Constructors

        protected ApertureBase(
            Core.Utilities.Interfaces.IDisposeStack disposeStack,
            Interfaces.IPlatformAccess platformAccess,
            Omp.IInstrument instrument,
            TIOMIAperture iomAperture)
            : base(disposeStack)
        {
            // Each dependency passes through ThrowWhenNull before being stored, and its result is
            // what the protected properties later return to subclasses.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMAperture = iomAperture.ThrowWhenNull(nameof(iomAperture));
        }

        #endregion
        #region Omp.IAperture

        /// <summary>
        /// Returns the wrapped platform object directly, without the COMUtils.Try wrapping the
        /// other members use.
        /// </summary>
        object Omp.IAperture.IOMSource => IOMAperture;

        /// <summary>
        /// Aperture members report failures with ApertureMechanismException as well, the same type
        /// the mechanism base uses.
        /// </summary>
        string Omp.IAperture.Name =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Name,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Name)));

        Omp.ApertureType Omp.IAperture.Type =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Type,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Type)));

        double Omp.IAperture.Diameter =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => Diameter,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Diameter)));

        Vector Omp.IAperture.ReferencePosition =>
            Core.Utilities.Extensions.COMUtils.Try(
                () => ReferencePosition,
                exceptionType: typeof(Omp.ApertureMechanismException),
                getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(ReferencePosition)));

        Vector Omp.IAperture.Offset
        {
            get =>
                Core.Utilities.Extensions.COMUtils.Try(
                    () => Offset,
                    exceptionType: typeof(Omp.ApertureMechanismException),
                    getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Offset)));
            // The setter is wrapped separately from the getter, so a failed write is reported
            // under the Offset name like a failed read.
            set =>
                Core.Utilities.Extensions.COMUtils.Try(
                    () => Offset = value,
                    exceptionType: typeof(Omp.ApertureMechanismException),
                    getMessage: ex => IOM4.ErrorCodes.OverrideCOMMessage(ex, nameof(Offset)));
        }

        #endregion
        #region Abstract Members

        protected abstract string Name { get; }

        protected abstract Omp.ApertureType Type { get; }

        protected abstract double Diameter { get; }

        protected abstract Vector ReferencePosition { get; }

        protected abstract Vector Offset { get; set; }

        #endregion
        #region Properties

        protected Interfaces.IPlatformAccess PlatformAccess { get; }

        protected Omp.IInstrument Instrument { get; }

        protected TIOMIAperture IOMAperture { get; }

        #endregion
    }
}
