/*
 * Exposes one COM call on the specimen exchange, ExecutePostLoadActions. It takes no arguments and
 * returns nothing, so a failure surfaces as a COM error.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("65613967-445F-485E-8F5A-735C8C254E7D"), ComImport, TypeLibType(0x1040)]
    public interface ISpecimenExchange
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void ExecutePostLoadActions();
    }
}
