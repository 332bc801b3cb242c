using Rendario.Applications.Common.Omp.Interface;
using RenleFen;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Vacuum
{
    /// <summary>
    /// Implements <see cref="IColumnBufferCycle"/> using the IOM Api.
    /// </summary>
    public class ColumnBufferCycle : ColumnBufferCycleBase<IVacuum2>
    {
        /// <inheritdoc/>
        protected override BufferCycleState BufferCycleState => ((IBufferCycle)IOMVacuum.BufferCycle).State.ToOmpBufferCycleState();

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnBufferCycle"/> class.
        /// </summary>
        /// <param name="disposeStack">The object's disposal stack used to dipose system resources.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomVacuum">The IOM vacuum device.</param>
        public ColumnBufferCycle(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IVacuum2 iomVacuum) : base(disposeStack, platformAccess, instrument, iomVacuum)
        {
        }

        /// <inheritdoc/>
        protected override void StartBufferCycle()
        {
            ((IBufferCycle)IOMVacuum.BufferCycle).Run();
        }
    }
}
