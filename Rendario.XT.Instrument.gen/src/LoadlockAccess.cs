/*
 * Defines the loadlock access event id and the client codes. The codes run from -1 for unknown
 * through 5, plus a separate 0x40 entry.
 */
namespace Rendario.XT.Instrument.gen {
    public enum LoadlockAccessEvents {
        
        evLoadlockAccess_ClientChanged = 0,
    }
    
    public enum LoadlockAccessClient {
        
        LoadlockAccess_CLIENT_UNKNOWN = -1,
        
        LoadlockAccess_CLIENT_NONE = 0,
        
        LoadlockAccess_CLIENT_XTPLATFORM = 1,
        
        LoadlockAccess_CLIENT_3RDPARTYEXCHANGE = 2,
        
        LoadlockAccess_CLIENT_WIZSTEPS = 3,
        
        LoadlockAccess_CLIENT_OMTEST = 4,
        
        LoadlockAccess_CLIENT_OTHEROMCLIENT = 5,
        
        /// <summary>
        /// 0x40 is 64, a single bit that does not overlap the low three bits used by the values 1
        /// through 5.
        /// </summary>
        LoadlockAccess_CLIENT_SETOFFSET = 0x40,
    }
}
