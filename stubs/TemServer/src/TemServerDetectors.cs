// Stand-in for the TEM instrument server's detectors (IomCoreRCW IDetectors): the cameras, STEM
// detectors and EDX detectors installed, each a collection of server objects.
using System.Collections;
using System.Collections.Generic;
using IomCoreRCW;

namespace TemServer
{
    public class TemServerDetectors : IDetectors
    {
        public TemServerDetectors(TemServerState state)
        {
            Cameras2 = new TemServerObjectCollection(state.Cameras);
            Stem = new TemServerObjectCollection(state.StemDetectors);
        }

        public IObjectCollection Cameras2 { get; }
        public IObjectCollection Stem { get; }
        public IObjectCollection Edx { get; } = new TemServerObjectCollection(new List<object>());
    }

    public class TemServerObjectCollection : IObjectCollection
    {
        private readonly IList<object> items;

        public TemServerObjectCollection(IList<object> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
