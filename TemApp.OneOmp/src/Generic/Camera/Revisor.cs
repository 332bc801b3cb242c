/*
 * Closes the generic revisor over the plain ICameraAcqParams and ICameraContext interfaces.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Generic.Camera
{
    public class Revisor : Revisor<ICameraAcqParams, ICameraContext>
    {
    }
}
