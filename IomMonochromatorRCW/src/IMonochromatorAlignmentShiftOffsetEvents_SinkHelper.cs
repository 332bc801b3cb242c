/*
 * Acts as the COM sink for the alignment-shift-offset events. Each of the four callback methods
 * checks its own delegate field and, when it is set, forwards the call; the two shift-compensation
 * callbacks pass the compensation value through unchanged.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  /// <summary>
  /// With ClassInterfaceType.None no class interface is generated, so COM reaches the object only
  /// through the event interface it implements; FHidden marks the type as hidden in the type
  /// library.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class IMonochromatorAlignmentShiftOffsetEvents_SinkHelper : IMonochromatorAlignmentShiftOffsetEvents
  {
    public IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler m_AlignedChangedDelegate;
    public IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler m_UserChangedDelegate;
    public IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler m_FocusShiftCompensationChangedDelegate;
    public IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler m_StigmatorShiftCompensationChangedDelegate;
    public int m_dwCookie;

    public void AlignedChanged()
    {
      if (this.m_AlignedChangedDelegate != null)
      {
        this.m_AlignedChangedDelegate();
      }
    }

    public void UserChanged()
    {
      if (this.m_UserChangedDelegate != null)
      {
        this.m_UserChangedDelegate();
      }
    }
    public void FocusShiftCompensationChanged(double compensation)
    {
      if (this.m_FocusShiftCompensationChangedDelegate != null)
      {
        this.m_FocusShiftCompensationChangedDelegate(compensation);
      }
    }
    public void StigmatorShiftCompensationChanged(double compensation)
    {
      if (this.m_StigmatorShiftCompensationChangedDelegate != null)
      {
        this.m_StigmatorShiftCompensationChangedDelegate(compensation);
      }
    }

    internal IMonochromatorAlignmentShiftOffsetEvents_SinkHelper()
    {
      // All fields start empty. A provider sets the cookie and one delegate only after Advise
      // returns, so a callback arriving before then returns without doing anything.
      this.m_dwCookie = 0;
      this.m_AlignedChangedDelegate = null;
      this.m_UserChangedDelegate = null;
      this.m_FocusShiftCompensationChangedDelegate = null;
      this.m_StigmatorShiftCompensationChangedDelegate = null;
    }
  }
}
