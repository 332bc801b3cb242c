// Namespaces the files import whose types are all elsewhere; declared so that the imports resolve.
namespace TemApp.OneOmp.Acquisition { }
namespace TemApp.OneOmp.Base.CameraCapabilities { }
namespace TemApp.OneOmp.Base.CapCameraControls { }
namespace TemApp.OneOmp.Exceptions { }
namespace TemApp.OneOmp.Generic.Instrumentation { }
namespace TemApp.OneOmp.Helpers { }
namespace TemApp.OneOmp.Interfaces.Fractionation { }
namespace TemApp.OneOmp.Interfaces.Offloading { }
namespace TemApp.OneOmp.Interfaces.StorageServer { }
namespace TemApp.OneOmp.Logging { }
namespace TemApp.OneOmp.Platform { }
namespace TemApp.OneOmp.Types { }
