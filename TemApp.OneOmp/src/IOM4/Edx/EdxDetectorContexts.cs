/*
 * Wraps an IOM EDX detector context collection and adds platform contexts to it by unwrapping them
 * to their IOM objects.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using IomAcquisitionEdxRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
#endregion

namespace TemApp.OneOmp.IOM4.Edx
{
    public class EdxDetectorContexts : EdxDetectorContextsBase<IEdxDetectorContextCollection>
    {
        public EdxDetectorContexts(IDisposeStack disposeStack, IEdxDetectorContextCollection iomEdxDetectorContextCollection) : base(disposeStack, iomEdxDetectorContextCollection)
        {
        }

        protected override void Add(Rendario.Applications.Common.Omp.Interface.IEdxDetectorContext edxDetectorContext)
        {
            // The platform context is cast to IDetectorContext and its IOMSource to the IOM EDX
            // context type; either cast throws InvalidCastException when the object is of another
            // type.
            IOMEdxDetectorContexts.Add((IomAcquisitionEdxRCW.IEdxDetectorContext)((IDetectorContext)edxDetectorContext).IOMSource);
        }
    }
}
