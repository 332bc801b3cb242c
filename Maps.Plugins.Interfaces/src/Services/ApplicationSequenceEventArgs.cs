/*
 * Event payload carrying one IApplicationStateSequence, set in the constructor; the private setter
 * keeps handlers from replacing it.
 */
using System;

namespace Maps.Plugins.Interfaces.Services
{
    public class ApplicationSequenceEventArgs : EventArgs
    {
        public ApplicationSequenceEventArgs(IApplicationStateSequence sequence)
        {
            Sequence = sequence;
        }

        public IApplicationStateSequence Sequence { get; private set; }
    }
}
