/*
 * Exception that carries a requested horizontal field width and the allowed limits it fell
 * outside; both values also appear in the message text.
 */
using Rendario.Applications.Perseus.Base.Types;
using System;

namespace Maps.Plugin.Phenom.Manager
{
    public class HfwOutOfRangeException : Exception
    {
        public double TargetHfw { get; }
        public Limits<double>? HfwLimits { get; }

        public HfwOutOfRangeException(double hfwValue, Limits<double>? hfwLimits) : base($"Target HFW {hfwValue} out of range ({hfwLimits})" ) 
        { 
            TargetHfw = hfwValue;
            HfwLimits = hfwLimits;
        }
    }
}
