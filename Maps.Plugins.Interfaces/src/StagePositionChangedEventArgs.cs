/*
 * Event payload carrying the stage's new Position, set once by the constructor; the private setter
 * keeps handlers from altering it.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public class StagePositionChangedEventArgs : EventArgs
    {
        public StagePositionChangedEventArgs(Position newPos)
        {
            NewPosition = newPos;
        }

        /// <summary>
        /// New Position of the stage
        /// </summary>
        public Position NewPosition { get; private set; }
    }
}
