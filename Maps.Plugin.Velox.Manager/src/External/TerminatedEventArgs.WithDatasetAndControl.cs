/*
 * Carries the error text, the dataset and the external control involved when an acquisition
 * terminates.
 */
using Maps.Plugin.Velox.Manager.Interfaces;
using System;

namespace Maps.Plugin.Velox.Manager.External
{

    public class TerminatedEventArgs : EventArgs
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public TerminatedEventArgs(string error, IVeloxDataset dataset, IExternalControl externalControl)
        {
            Error = error;
            Dataset = dataset;
            ExternalControl = externalControl;
        }

        /// <summary>
        /// The setters are private, so the values are fixed by the constructor.
        /// </summary>
        public string Error { get; private set; }

        public IVeloxDataset Dataset { get; private set; }

        public IExternalControl ExternalControl { get; private set; }
    }
}
