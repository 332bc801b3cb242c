/*
 * Interface based on IUnknown with a single vtable method that makes the given StageType the
 * active stage.
 */
namespace Rendario.XT.Instrument.gen
{

    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("3B5C2DE1-A96C-4BB8-8F33-9FFCAE7E504C")]
    [InterfaceType(1)]
    [TypeLibType(0x100)]
    public interface IActiveStage
    {
        void ActivateStage([In] StageType stage);
    }

}
