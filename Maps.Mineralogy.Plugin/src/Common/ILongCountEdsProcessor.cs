/*
 * Declares a disposable long-count processor that reports its total long-count scan count.
 */
using BrukerService.Interface.Types;
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    public interface ILongCountEdsProcessor : IDisposable
    {
        int TotalNumberOfLongCountXRayScans { get; }
    }
}
