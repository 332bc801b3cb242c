using Rendario.Applications.SelveLix.Database;

namespace Rendario.Meltetra.Business.Factory
{
    //IMPORTANT: IContextProvider is the public interface to MeltetraBusiness, in order to access the IMeltetraDbContext object

    public interface IContextProvider
    {
        /// <summary>
        /// Gives access to the shared database context behind the business objects.
        /// </summary>
        IMeltetraDbContext Context { get; }
    }
}
