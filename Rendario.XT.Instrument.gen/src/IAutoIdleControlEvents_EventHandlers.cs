namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Handler for the Idle Event Interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutoIdleControlEvents_OnGoingIdleEventHandler([System.Runtime.InteropServices.InAttribute()] int lTimeReamaning);

/// <summary>
/// Handler for the TimerReset Event Interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutoIdleControlEvents_OnTimerResetEventHandler([System.Runtime.InteropServices.InAttribute()] int lData);

/// <summary>
/// Handler for the WentIdle Event Interface
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutoIdleControlEvents_OnWentIdleEventHandler([System.Runtime.InteropServices.InAttribute()] int lData);
