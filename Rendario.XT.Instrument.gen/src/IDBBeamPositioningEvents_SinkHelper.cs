/*
 * A COM-callable sink that forwards each OnPositionChanged call, with its six arguments unchanged,
 * to the delegate stored in m_OnPositionChangedDelegate.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDBBeamPositioningEvents_SinkHelper : IDBBeamPositioningEvents {
        public IDBBeamPositioningEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;
        public int m_dwCookie;
        public void OnPositionChanged(enCoordinateSystemType coordinateType, double valueX, double valueY, double valueZ, double rotation, double tilt) {
            // With no delegate set, the call is dropped; the fields are public so the code that
            // creates the helper can fill them in.
            if ((m_OnPositionChangedDelegate != null)) {
                m_OnPositionChangedDelegate(coordinateType, valueX, valueY, valueZ, rotation, tilt);
                return;
            }
        }
        internal IDBBeamPositioningEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnPositionChangedDelegate = null;
        }
    }
}
