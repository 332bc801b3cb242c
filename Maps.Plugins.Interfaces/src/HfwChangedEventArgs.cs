/*
 * Event payload carrying the new Hfw as a Length; it is set once in the constructor and other code
 * can only read it.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public class HfwChangedEventArgs : EventArgs
    {

        public Length Hfw { get; private set; }
        public HfwChangedEventArgs(Length hfw)
        {
            Hfw = hfw;
        }
    }
}
