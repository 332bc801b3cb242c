/*
 * Exposes the root storage path of a generic storage information object as IStorageInformation.
 * Subclasses read the raw path, and the explicit interface member wraps that read in COMUtils.Try
 * with OmpException and a message override named after RootStoragePath.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
   /// <inheritdoc cref="IStorageInformation" />
   public abstract class StorageInformationBase<TIOMIStorageInformation> : CacheableModel, IStorageInformation
      where TIOMIStorageInformation : class
   {
      protected StorageInformationBase(IDisposeStack disposeStack, TIOMIStorageInformation iomStorageInformation) : base(disposeStack)
      {
         IOMStorageInformation = iomStorageInformation.ThrowWhenNull();
         // GetType() returns the runtime subclass type, so log entries name the concrete class
         // rather than this base.
         Log = new LogMessage(Constants.LogOriginator, GetType());
      }

      protected ILogMessage Log { get; }
      protected TIOMIStorageInformation IOMStorageInformation { get; }

      protected abstract string RootStoragePath { get; }

      string IStorageInformation.RootStoragePath => COMUtils.Try(() => RootStoragePath, typeof(OmpException), x => ErrorCodes.OverrideCOMMessage(x, nameof(RootStoragePath)));
   }
}
