/*
 * Mode values read and set through GetEngineOutputMode and SetEngineOutputMode: phases is 0,
 * component is 1.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("83FEFBE1-1B05-4804-A9B9-86E995C3E0ED")]
    public enum PhaseEngineOutputMode
    {

        PhaseEngineOutputPhases = 0,

        PhaseEngineOutputComponent = 1,
    }
}
