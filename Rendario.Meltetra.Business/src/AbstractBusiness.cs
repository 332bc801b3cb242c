/*
 * Base class for the business classes, holding the database context they share, set once at
 * construction.
 */
using Rendario.Applications.SelveLix.Database;

namespace Rendario.Meltetra.Business
{
    public abstract class AbstractBusiness
    {
        internal AbstractBusiness(IMeltetraDbContext context)
        {
            Context = context;
        }

        internal IMeltetraDbContext Context { get; private set; }
    }
}
