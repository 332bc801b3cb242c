/*
 * Implements the alignment-offset event interface for a COM source: AlignedChanged and UserChanged
 * each invoke their own delegate field when it is set and otherwise return, and m_dwCookie keeps
 * the Advise cookie used to unadvise this helper.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class IMonochromatorAlignmentOffsetEvents_SinkHelper : IMonochromatorAlignmentOffsetEvents
  {
    public IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler m_AlignedChangedDelegate;
    public IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler m_UserChangedDelegate;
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

    /// <summary>
    /// Both delegates start null, so a callback arriving before a handler is stored is ignored.
    /// </summary>
    internal IMonochromatorAlignmentOffsetEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_AlignedChangedDelegate = null;
      this.m_UserChangedDelegate = null;
    }
  }
}
