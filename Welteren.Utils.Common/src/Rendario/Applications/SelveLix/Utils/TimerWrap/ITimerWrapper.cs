/*
 * Timer abstraction in which Start begins timing and TimerLapsed is raised as a parameterless
 * Action event.
 */
using System;

namespace Rendario.Applications.SelveLix.Utils.TimerWrap
{
    public interface ITimerWrapper
    {
        event Action TimerLapsed;

        void Start();
    }
}
