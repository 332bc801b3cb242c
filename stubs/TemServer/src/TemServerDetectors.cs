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

    public class TemServerObjectCollection : IObjectCollection, IomAcquisitionConnectionRCW.IAcquisitionObjectCollection
    {
        private readonly IList<object> items;

        public TemServerObjectCollection(IList<object> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public object this[int index] => items[index];

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}

namespace TemServer
{
    /// <summary>
    /// The server's acquisition object model: finds the installed detectors that implement the
    /// interface of the given id; holds whether the shutter is forced under software control.
    /// </summary>
    public class TemServerAcquisition : IomAcquisitionConnectionRCW.IAcquisitionObjectmodel2, Iom4AcquisitionRCW.IShutterAssignmentOverride
    {
        private readonly TemServerState state;

        public TemServerAcquisition(TemServerState state)
        {
            this.state = state;
        }

        public bool ForceSoftwareShutterControl { get; set; }

        public IomAcquisitionConnectionRCW.IAcquisitionObjectCollection FindDevices(ref System.Guid iid)
        {
            var id = iid;
            var devices = new List<object>(state.Cameras);
            devices.AddRange(state.StemDetectors);
            return new TemServerObjectCollection(devices.FindAll(d => System.Array.Exists(d.GetType().GetInterfaces(), i => i.GUID == id)));
        }
    }
}
