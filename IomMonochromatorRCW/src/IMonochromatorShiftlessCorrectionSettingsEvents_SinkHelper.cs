/*
 * Receives the three correction-factor callbacks of the shiftless-correction settings interface
 * from a COM source. Each callback forwards its pair of X and Y values, unchanged, to the delegate
 * stored for it, and returns without effect when that field is null.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper : IMonochromatorShiftlessCorrectionSettingsEvents
  {
    public IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler m_CorrectionFactorStigmatorXChangedDelegate;
    public IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler m_CorrectionFactorStigmatorYChangedDelegate;
    public IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler m_CorrectionFactorFocusChangedDelegate;
    /// <summary>
    /// Kept beside the delegates so the cookie returned by Advise travels with the sink and can
    /// later be passed to Unadvise, as the event providers above do with their helpers.
    /// </summary>
    public int m_dwCookie;

    public void CorrectionFactorStigmatorXChanged(double correctionFactorShiftX, double correctionFactorShiftY)
    {
      if (this.m_CorrectionFactorStigmatorXChangedDelegate != null)
      {
        this.m_CorrectionFactorStigmatorXChangedDelegate(correctionFactorShiftX, correctionFactorShiftY);
      }
    }
    public void CorrectionFactorStigmatorYChanged(double correctionFactorShiftX, double correctionFactorShiftY)
    {
      if (this.m_CorrectionFactorStigmatorYChangedDelegate != null)
      {
        this.m_CorrectionFactorStigmatorYChangedDelegate(correctionFactorShiftX, correctionFactorShiftY);
      }
    }
    public void CorrectionFactorFocusChanged(double correctionFactorShiftX, double correctionFactorShiftY)
    {
      if (this.m_CorrectionFactorFocusChangedDelegate != null)
      {
        this.m_CorrectionFactorFocusChangedDelegate(correctionFactorShiftX, correctionFactorShiftY);
      }
    }

    /// <summary>
    /// The constructor is internal, so only code in this assembly creates these sinks; all three
    /// delegates and the cookie start empty.
    /// </summary>
    internal IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_CorrectionFactorStigmatorXChangedDelegate = null;
      this.m_CorrectionFactorStigmatorYChangedDelegate = null;
      this.m_CorrectionFactorFocusChangedDelegate = null;
    }
  }
}
