/*
 * Declares a disposable, closable spectrum cache that appends spectra and retrieves earlier ones
 * by index.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IXrayCache : IDisposable
    {
        int Count
        {
            get;
        }

        /// <summary>
        /// Returns an int index, which is what RetrievePreviousSpectrum takes.
        /// </summary>
        int AppendSpectrum(ISpectrum spectrum);

        ISpectrum RetrievePreviousSpectrum(int index);

        void Close();
    }
}
